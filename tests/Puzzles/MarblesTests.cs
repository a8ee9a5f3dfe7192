using UnityEngine;
using Xunit;

public class MarblesTests
{
    // A solution down to five pegs: each word is the row and column of a peg, then of the hole it jumps into.
    const string Solution = "1333 2123 0222 0402 2321 2022 2404 2624 3212 0222 3032 3212 3432 3634 " +
        "3414 0424 4222 1232 4042 4222 4442 4644 5232 2242 5434 2444 6343";
    readonly PlayMakerFSM room;
    readonly MarblesBoard board;

    // The 7x7 board of the scene: holes Marble<row><column> one unit apart, centre at (0, 0); pegs in every
    // hole of the cross but the centre.
    public MarblesTests()
    {
        World.New();
        room = World.Fsm(World.Obj("room"));
        room.gameObject.AddComponent<PuzzleRoom>();
        GameObject b = World.Obj("board", 0, 0, room.transform);
        for (int r = 0; r < 7; r++)
            for (int c = 0; c < 7; c++)
            {
                GameObject hole = World.Obj("Marble" + r + c, c - 3, 3 - r, b.transform);
                MarbleCollider mc = hole.AddComponent<MarbleCollider>();
                mc.Row = r; mc.Column = c;
                if (r is < 2 or > 4 && c is < 2 or > 4) continue;
                CircleCollider2D trigger = hole.AddComponent<CircleCollider2D>();
                trigger.radius = 0.3f; trigger.isTrigger = true;
                if (r == 3 && c == 3) continue;
                mc.IsOccupied = true;
                GameObject peg = World.Obj("peg", 0, 0, hole.transform);
                peg.transform.position = new Vector3(c - 3, 3 - r, -1);
                peg.tag = "Peg";
                peg.AddComponent<CircleCollider2D>().radius = 0.3f;
                peg.AddComponent<PegBehaviour>();
            }
        board = b.AddComponent<MarblesBoard>();
        Host.Step();
    }

    static Vector2 Hole(char r, char c) => new Vector2(c - '3', '3' - r);

    void Jump(string move) => Host.Drag(Hole(move[0], move[1]), Hole(move[2], move[3]));

    PegBehaviour Peg(int r, int c) => board.grid[r, c].GetComponentInChildren<PegBehaviour>();

    [Fact]
    public void JumpsDownToFivePegsWin()
    {
        foreach (string move in Solution.Split(' ')) Jump(move);
        Assert.Equal(5, board.RemainingPegCount);
        Assert.Equal(5, Object.FindObjectsOfType<PegBehaviour>().Length);
        Assert.Equal(new[] { "won" }, room.sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void AJumpRemovesThePegBetweenAndABadDropSnapsBack()
    {
        Jump("1333");
        Assert.Null(Peg(2, 3));
        Assert.Null(Peg(1, 3));
        Assert.Equal(new Vector3(0, 0, -1), Peg(3, 3).transform.position);
        Assert.True(board.grid[3, 3].IsOccupied);
        Assert.False(board.grid[2, 3].IsOccupied || board.grid[1, 3].IsOccupied);
        Assert.Equal(31, board.RemainingPegCount);

        // Over an empty hole, one hole along, onto a peg, off the board: each peg goes back to its hole.
        foreach (string move in new[] { "0323", "2223", "3133", "3130" })
        {
            PegBehaviour peg = Peg(move[0] - '0', move[1] - '0');
            Jump(move);
            Assert.Equal((Vector3)Hole(move[0], move[1]) + Vector3.back, peg.transform.position);
            Assert.Equal(peg, Peg(move[0] - '0', move[1] - '0'));
        }
        Assert.Equal(31, board.RemainingPegCount);
        Assert.False(board.grid[2, 3].IsOccupied);
        Assert.Empty(room.sentEvents);
        Assert.Empty(Host.exceptions);
    }
}
