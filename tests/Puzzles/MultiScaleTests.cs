/*
 * Drags numbered weights onto a two-plate balance and checks the beam tilt and the win. The
 * constructor builds plates at x = -3 and 3, each with two target points. It places four pieces of
 * weight 3, 5, 4 and 4 along y = -3 at z = -1, in front of the plates at z = 1. Put drags a piece
 * from where it is to a plate's centre. Tilt reads the beam's z angle, which the tests read after
 * several seconds of frames.
 */
using UnityEngine;
using Xunit;

public class MultiScaleTests
{
    readonly GameObject beam;
    readonly MultiScaleTarget left, right;
    readonly MultiScalePiece[] pieces = new MultiScalePiece[4];

    public MultiScaleTests()
    {
        World.New();
        beam = World.Obj("Scale");
        World.Fsm(beam);
        MultiPieceScaleManager m = beam.AddComponent<MultiPieceScaleManager>();
        m.leftScale = left = Plate("left", -3, m);
        m.rightScale = right = Plate("right", 3, m);
        int[] weights = { 3, 5, 4, 4 };
        for (int i = 0; i < 4; i++)
        {
            GameObject go = World.Box("weight" + i, -3 + 2 * i, -3, 0.8f, 0.8f);
            go.transform.position = new Vector3(-3 + 2 * i, -3, -1);
            go.AddComponent<SpriteRenderer>();
            pieces[i] = go.AddComponent<MultiScalePiece>();
            pieces[i].weight = weights[i];
            pieces[i].manager = m;
        }
        Host.Step();
    }

    static MultiScaleTarget Plate(string name, float x, MultiPieceScaleManager m)
    {
        GameObject go = World.Box(name, x, 0, 2, 1);
        go.transform.position = new Vector3(x, 0, 1);
        MultiScaleTarget t = go.AddComponent<MultiScaleTarget>();
        // Two targets per plate, so a plate holds at most two pieces.
        t.targets = new[] { World.Obj(name + "A", x - 0.5f, 0.3f), World.Obj(name + "B", x + 0.5f, 0.3f) };
        t.manager = m;
        return t;
    }

    void Put(int piece, MultiScaleTarget plate) => Host.Drag(pieces[piece].transform.position, plate.transform.position);
    float Tilt() => beam.transform.eulerAngles.z;

    [Fact]
    public void EqualWeightsOnBothFullPlatesWin()
    {
        Put(0, left);
        Put(1, left);
        // The second piece on the left goes to target B at x = -2.5 and keeps its z of -1.
        Assert.Equal(new Vector3(-2.5f, 0.3f, -1), pieces[1].transform.position);
        Assert.Equal(left.transform, pieces[1].transform.parent);
        Host.Run(5);
        // Left holds 3 + 5 = 8 against an empty right, and the beam settles at 20 degrees.
        Assert.Equal(20, Tilt(), 2);
        Put(2, right);
        Assert.Empty(World.Fsm(beam).sentEvents);
        Put(3, right);
        // Right holds 4 + 4 = 8 with both plates full, so the weights balance and "won" is sent.
        Assert.Equal(new[] { "won" }, World.Fsm(beam).sentEvents);
        Host.Run(6);
        Assert.Equal(0, Tilt(), 2);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void UnequalFullPlatesAFullPlateAndATapOffDoNotWin()
    {
        Put(0, right);
        Host.Run(5);
        // Only the right plate is loaded, so the tilt is 340, that is -20 degrees.
        Assert.Equal(340, Tilt(), 2);
        Put(1, left);
        Put(2, left);
        // The left plate already holds pieces 1 and 2, so piece 3 returns to (3, -3, -1).
        Put(3, left); // full: back home
        Assert.Equal(new Vector3(3, -3, -1), pieces[3].transform.position);
        Put(3, right);
        Assert.Equal(9, left.totalWeight());
        Assert.Equal(7, right.totalWeight());
        // A tap lifts piece 2 off the left plate back to its start, unparented, leaving left at 5.
        Host.Tap(pieces[2].transform.position);
        Assert.Equal(new Vector3(1, -3, -1), pieces[2].transform.position);
        Assert.Null(pieces[2].transform.parent);
        Assert.Equal(5, left.totalWeight());
        // A drop on open space leaves the piece at its start.
        Host.Drag(pieces[2].transform.position, new Vector2(0, 3));
        Assert.Equal(new Vector3(1, -3, -1), pieces[2].transform.position);
        Host.Run(6);
        // Right 7 against left 5 still reads 340; unequal loads do not win.
        Assert.Equal(340, Tilt(), 2);
        Assert.Empty(World.Fsm(beam).sentEvents);
    }
}
