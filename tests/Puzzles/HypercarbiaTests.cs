/*
 * Checks a balance puzzle in which each tap swings a weight to its next state. The red and blue
 * sum markers sit at their zero marker plus the summed state values times one unit. The manager's
 * FSM gets "won" when both sums equal their correct values, including a start that is already
 * balanced. The unit is the distance from redZero to redOne.
 */
using UnityEngine;
using Xunit;

public class HypercarbiaTests
{
    readonly GameObject manager;
    readonly HypercarbiaManager hm;
    readonly HypercarbiaPiece red, blue;

    // One red and one blue weight, both level (state 1); red must sum 0 and blue 3. Zero at x = -2, a unit 0.5.
    public HypercarbiaTests()
    {
        World.New();
        manager = World.Obj("HypercarbiaManager");
        World.Fsm(manager);
        hm = manager.AddComponent<HypercarbiaManager>();
        hm.redZero = World.Obj("redZero", -2, 1);
        hm.blueZero = World.Obj("blueZero", -2, -1);
        hm.redOneUnit = World.Obj("redOne", -1.5f, 1);
        hm.redSum = World.Obj("redSum", 0, 1);
        hm.blueSum = World.Obj("blueSum", 0, -1);
        hm.correctBlueValue = 3;
        // The values are listed by state: red gives 0, 1, 2 and blue gives 3, 0, -3, so state 1
        // starts red at 1 and blue at 0.
        red = Piece("red", 2, 0, 1, 2);
        blue = Piece("blue", -2, 3, 0, -3);
        hm.redPieces = new System.Collections.Generic.List<HypercarbiaPiece> { red };
        hm.bluePieces = new System.Collections.Generic.List<HypercarbiaPiece> { blue };
    }

    HypercarbiaPiece Piece(string name, float y, params int[] values)
    {
        HypercarbiaPiece p = World.Box(name, 3, y).AddComponent<HypercarbiaPiece>();
        p.valuesForState = values;
        p.state = 1;
        p.manager = hm;
        return p;
    }

    int Tap(HypercarbiaPiece p)
    {
        Host.Tap(p.transform.position);
        // 0.6 s lets the swing finish before the state is read.
        Host.Run(0.6f);
        return p.state;
    }

    [Fact]
    public void BothSumsOnTheirMarksWin()
    {
        Host.Step();
        // Red at value 1 puts its sum at -2 + 1 * 0.5 = -1.5.
        Assert.Equal(-1.5f, hm.redSum.transform.position.x, 3);
        // Three taps take each weight from state 1 through 2 and 1 to 0. Red's value becomes 0 (x
        // -2) and blue's becomes 3 (x -2 + 1.5 = -0.5), which matches correctRedValue (still 0)
        // and correctBlueValue.
        for (int i = 0; i < 3; i++) { Tap(red); Tap(blue); }
        Assert.Equal(-2f, hm.redSum.transform.position.x, 3);
        Assert.Equal(-0.5f, hm.blueSum.transform.position.x, 3);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void TapsSwingSideToSideAndOneSumAloneDoesNotWin()
    {
        Host.Step();
        Assert.Equal(new[] { 2, 1, 0 }, new[] { Tap(red), Tap(red), Tap(red) });
        // State 0 tilts to 34 degrees and state 2 to 326, which is -34.
        Assert.Equal(34, red.transform.eulerAngles.z, 2);
        Assert.Equal(new[] { 1, 2 }, new[] { Tap(red), Tap(red) });
        Assert.Equal(326, red.transform.eulerAngles.z, 2);
        // Red in state 2 is worth 2, so its sum sits at -2 + 2 * 0.5 = -1.
        Assert.Equal(-1f, hm.redSum.transform.position.x, 3);
        // Blue reaches 3 but red holds 2, not 0, so there is no win.
        for (int i = 0; i < 3; i++) Tap(blue);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }

    [Fact]
    public void AStartAlreadyBalancedWinsAtOnce()
    {
        // Blue in state 0 is worth 3 and red in state 1 is worth 1, so both are already correct on
        // the first frame.
        blue.state = 0;
        hm.correctRedValue = 1;
        Host.Step();
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
    }
}
