/*
 * Solves and probes the mosaic swap puzzle on a rectangular grid. The constructor creates 24
 * tagged tiles named with a two-digit slot number, all at the origin. It sorts them by
 * slotPosition, then runs one frame, after which the tiles are spread over the grid with some out
 * of their home cell. Home compares a tile's grid cell with its correctTransformPosition. One test
 * swaps tiles home by tapping pairs. The other checks selecting, deselecting and swapping through
 * the halo that the manager adds under the board.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MosaicTests
{
    readonly GameObject board;
    readonly GFRectGrid grid;
    readonly MosaicPiece[] pieces;

    public MosaicTests()
    {
        World.New();
        board = World.Obj("MosaicGrid", -3, -3);
        grid = board.AddComponent<GFRectGrid>();
        World.Fsm(board);
        GameObject halo = Host.NewPrefab("halo");
        halo.AddComponent<SpriteRenderer>();
        board.AddComponent<MosaicManager>().selectedHalo = halo;
        for (int s = 0; s < 24; s++)
        {
            GameObject p = World.Box("mosaic_tile_piece_slot_" + s.ToString("00"), 0, 0);
            p.tag = "Piece";
            p.AddComponent<SpriteRenderer>();
            p.AddComponent<MosaicPiece>();
        }
        // Sorting by slotPosition makes pieces[s] the tile for slot s, which the first test checks
        // at both ends.
        pieces = Object.FindObjectsOfType<MosaicPiece>().OrderBy(p => p.slotPosition).ToArray();
        Host.Step();
    }

    Vector2 At(MosaicPiece p) => p.transform.position;
    bool Home(MosaicPiece p) => grid.WorldToGrid(p.transform.position) == p.correctTransformPosition;

    [Fact]
    public void SwappingEveryPieceHomeWins()
    {
        Assert.Equal(new[] { 0, 23 }, new[] { pieces[0].slotPosition, pieces[23].slotPosition });
        // Slot 0's home is grid cell (0, 4, 0).
        Assert.Equal(new Vector3(0, 4, 0), pieces[0].correctTransformPosition);
        Assert.Contains(pieces, p => !Home(p));
        // Each misplaced tile is tapped, then the tile currently in its home cell, which swaps
        // them.
        foreach (MosaicPiece p in pieces.Where(p => !Home(p)).ToList())
        {
            // A previous swap may already have sent this tile home, so it is skipped.
            if (Home(p)) continue;
            Vector3 cell = grid.GridToWorld(p.correctTransformPosition);
            MosaicPiece other = pieces.First(q => q.transform.position == cell);
            Host.Tap(At(p));
            Host.Tap(At(other));
        }
        Assert.All(pieces, p => Assert.True(Home(p)));
        Assert.Equal(new[] { "won" }, World.Fsm(board).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void ATapSelectsATapOnTheSameDeselectsAndASecondPieceSwaps()
    {
        // b is not in a's home cell, so swapping them cannot put a home and cannot complete the
        // puzzle.
        MosaicPiece a = pieces.First(p => !Home(p)), b = pieces.First(p => p != a && !Home(p) && grid.WorldToGrid(p.transform.position) != a.correctTransformPosition);
        Vector3 pa = a.transform.position, pb = b.transform.position;
        // The halo is the board's first child, the only child the test makes.
        SpriteRenderer halo = board.transform.GetChild(0).GetComponent<SpriteRenderer>();
        Host.Tap(pa);
        Assert.Equal(new Vector3(1.1f, 1.1f, 1), a.transform.localScale);
        // A selected tile is scaled to 1.1 and drawn at sorting order 2, with the halo over it.
        Assert.Equal(2, a.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.True(halo.enabled);
        Assert.Equal(pa, halo.transform.position);
        // A second tap on the same tile deselects it and leaves it in place.
        Host.Tap(pa);
        Assert.Equal(Vector3.one, a.transform.localScale);
        Assert.False(halo.enabled);
        Assert.Equal(pa, a.transform.position);
        Host.Tap(pa);
        Host.Tap(pb);
        // The tiles trade positions and the scale goes back to one.
        Assert.Equal(pb, a.transform.position);
        Assert.Equal(pa, b.transform.position);
        Assert.Equal(Vector3.one, a.transform.localScale);
        Assert.Empty(World.Fsm(board).sentEvents);
    }
}
