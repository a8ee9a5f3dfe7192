/*
 * Sets up a grid with 0.5-unit cells from (-3.5, -3.5) and three pieces built of blocks. Each
 * piece is a parent object with one child block per cell. The tests drag with the simulated
 * pointer. They check that a piece slides along one axis and stops against another piece. They
 * check that "won" comes when the centre piece is pulled clear. They also check that the
 * "ResetPuzzle" message restores each piece's position from its FSM.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SlidingBlockTests
{
    readonly GameObject grid;
    readonly Transform a, c; // a: two blocks across the centre; c: one block above it

    public SlidingBlockTests()
    {
        World.New();
        grid = World.Obj("Grid", -3.5f, -3.5f);
        GFRectGrid g = grid.AddComponent<GFRectGrid>();
        g.spacing = new Vector3(0.5f, 0.5f, 1);
        g.renderTo = new Vector3(14, 14, 0);
        grid.AddComponent<SlidingBlockManager>();
        World.Fsm(grid);
        grid.AddComponent<AudioSource>().enabled = false;
        // a covers cells (4,5) and (5,5), a one-block piece sits at (1,5), and c is one block at
        // (4,10).
        a = Piece(4, 5, 2);
        Piece(1, 5, 1);
        c = Piece(4, 10, 1);
        Host.Step();
    }

    /// <summary>
    /// Centre of cell (x, y); for example, (4, 5) gives (-3.5 + 0.5*4.5, -3.5 + 0.5*5.5) = (-1.25,
    /// -0.75).
    /// </summary>
    static Vector2 Cell(float x, float y) => new Vector2(-3.5f + 0.5f * (x + 0.5f), -3.5f + 0.5f * (y + 0.5f));

    // A piece of `length` blocks in a row from cell (x, y); its FSM keeps where it started.
    Transform Piece(int x, int y, int length)
    {
        GameObject piece = World.Obj("zMultiobject", Cell(x, y).x, Cell(x, y).y, grid.transform);
        // The reset in the second test expects the piece back at this stored start.
        World.Fsm(piece).FsmVariables.GetFsmVector3("originalPosition").Value = piece.transform.localPosition;
        for (int i = 0; i < length; i++)
        {
            // Block i sits in cell (x + i, y), so a piece always runs to the right from its
            // origin.
            GameObject b = World.Box("block", Cell(x + i, y).x, Cell(x + i, y).y, 1, 1, piece.transform);
            b.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            b.AddComponent<SlidingBlock>();
        }
        return piece.transform;
    }

    [Fact]
    public void SlidingTheCentrePieceOutUpToItsNeighbourWins()
    {
        // a slides left until it meets the one-block piece in column 1, so its first block ends in
        // column 2.
        Host.Drag(Cell(4, 5), Cell(-3, 5));
        Assert.Equal((Vector3)Cell(2, 5), a.position);
        Assert.Equal(new[] { "won" }, World.Fsm(grid).sentEvents);
        // After the win every block collider under the grid is off.
        Assert.All(grid.GetComponentsInChildren<BoxCollider2D>(), b => Assert.False(b.enabled));
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void ADragKeepsToOneAxisStopsAtABlockAndAResetPutsPiecesBack()
    {
        // The drag moves +1 in x and +7 in y. Only y is followed, and a stops in row 9, under c in
        // row 10.
        Host.Drag(Cell(5, 5), Cell(6, 12));
        Assert.Equal((Vector3)Cell(4, 9), a.position);
        Assert.Empty(World.Fsm(grid).sentEvents);
        // SendMessage calls ResetPuzzle by name on the grid's components.
        grid.SendMessage("ResetPuzzle");
        Assert.Equal((Vector3)Cell(4, 5), a.position);
        // After the reset c slides down only to row 6, just above a in row 5.
        Host.Drag(Cell(4, 10), Cell(4, 0));
        Assert.Equal((Vector3)Cell(4, 6), c.position);
        Assert.Empty(World.Fsm(grid).sentEvents);
    }
}
