/*
 * Builds a 4x4 grid of barrels under a manager, with a sum label for each row and column, and taps
 * cells by their positions. A tap selects a barrel and a second barrel's tap swaps the two. The
 * tests check that positions, column and row indices and the sum labels follow each swap. They
 * check that "won" is sent once every line sums to correctNum. They also check that a repeated tap
 * deselects and that locked barrels are ignored.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class RumSumsTests
{
    readonly GameObject manager;
    readonly RumPuzzleManager rm;
    readonly RumPiece[,] cells = new RumPiece[4, 4];

    // Years ((row + column) % 4) + 1 make every line sum to 10; cells (0,0) and (0,1) start swapped.
    public RumSumsTests()
    {
        World.New();
        manager = World.Obj("RumManager");
        World.Fsm(manager);
        rm = manager.AddComponent<RumPuzzleManager>();
        rm.correctNum = 10;
        GameObject halo = Host.NewPrefab("halo");
        halo.AddComponent<SpriteRenderer>();
        rm.selectedHalo = halo;
        rm.rowSums = new TextMeshPro[4];
        rm.columnSums = new TextMeshPro[4];
        for (int i = 0; i < 4; i++)
        {
            rm.rowSums[i] = World.Obj("row" + i).AddComponent<TextMeshPro>();
            rm.columnSums[i] = World.Obj("col" + i).AddComponent<TextMeshPro>();
            for (int j = 0; j < 4; j++)
            {
                // Cell (i, j) sits at x = 1.5j - 2, y = 2 - 1.5i, so row 0 is the top: (0,0) is at
                // (-2, 2) and (0,1) at (-0.5, 2).
                RumPiece p = cells[i, j] = World.Box("rum" + i + j, 1.5f * j - 2, 2 - 1.5f * i, 1, 1, manager.transform).AddComponent<RumPiece>();
                World.Obj("label", 0, 0, p.transform).AddComponent<TextMeshPro>();
                p.row = i;
                p.column = j;
                p.years = (i + j) % 4 + 1;
            }
        }
        // After the swap column 0 sums to 2+2+3+4 = 11 and column 1 to 1+3+4+1 = 9, while row 0 is
        // still 2+1+3+4 = 10.
        cells[0, 0].years = 2;
        cells[0, 1].years = 1;
        // One frame is stepped so the labels are filled before any test reads them.
        Host.Step();
    }

    void Tap(int i, int j) => Host.Tap(cells[i, j].transform.position);

    [Fact]
    public void SwappingBarrelsUntilEveryLineSumsRightWins()
    {
        Assert.Equal("11", rm.columnSums[0].text);
        Assert.Equal("2", cells[0, 0].GetComponentInChildren<TextMeshPro>().text);
        Tap(0, 0);
        Tap(0, 1);
        // The swapped barrel takes the other's place and column, (-0.5, 2) and column 1.
        Assert.Equal(new Vector3(-0.5f, 2, 0), cells[0, 0].transform.position);
        Assert.Equal(1, cells[0, 0].column);
        Assert.Equal("10", rm.columnSums[0].text);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void ASecondTapDeselectsAndLockedBarrelsIgnoreTaps()
    {
        Tap(0, 0);
        // A selected barrel is scaled to 1.1 on x and y; deselecting returns it to 1.
        Assert.Equal(new Vector3(1.1f, 1.1f, 1), cells[0, 0].transform.localScale);
        Tap(0, 0);
        Assert.Equal(Vector3.one, cells[0, 0].transform.localScale);
        cells[0, 1].isLocked = true;
        // The locked barrel ignores this tap and the one after (0,0) is selected, so (0,0) stays
        // in column 0.
        Tap(0, 1);
        Tap(0, 0);
        Tap(0, 1);
        Assert.Equal(0, cells[0, 0].column);
        // (0,0) is still selected, so this tap swaps it with (3,3), whose years are 3. Row 0
        // becomes 3+1+3+4 = 11, and no win is sent.
        Tap(3, 3);
        Assert.Equal(3, cells[0, 0].row);
        Assert.Equal("11", rm.rowSums[0].text);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
