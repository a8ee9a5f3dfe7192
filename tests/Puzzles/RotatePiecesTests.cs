/*
 * Builds one manager with two rotating pieces and drives them with simulated taps. The tests check
 * that "won" is sent once every piece shows its answer, and how each kind of piece steps through
 * its angles. They also check that a reset brings back the starting angles and the correct count.
 * The constructor runs before each test, so every test starts in a fresh world.
 */
using UnityEngine;
using Xunit;

public class RotatePiecesTests
{
    readonly GameObject manager;
    readonly RotatePiecesManager rm;
    readonly RotatePiece dial, wheel;

    // A dial that wraps through 0, 90, 180, 270 (answer 90) and a wheel that bounces through 0, 30, 60 (answer 30).
    public RotatePiecesTests()
    {
        World.New();
        manager = World.Obj("RotateManager");
        World.Fsm(manager);
        rm = manager.AddComponent<RotatePiecesManager>();
        dial = Piece("dial", -2, false, 0, 90, 180, 270);
        wheel = Piece("wheel", 2, true, 0, 30, 60);
    }

    /// <summary>
    /// Makes a 1x1 box under the manager at (x, 0) and gives it a RotatePiece. Index 1 of rotations
    /// is always the answer: 90 for the dial and 30 for the wheel.
    /// </summary>
    RotatePiece Piece(string name, float x, bool isWheel, params float[] rotations)
    {
        RotatePiece p = World.Box(name, x, 0, 1, 1, manager.transform).AddComponent<RotatePiece>();
        p.rotations = rotations;
        p.correctRotationIndex = 1;
        p.wheelSprites = isWheel;
        p.manager = rm;
        return p;
    }

    /// <summary>
    /// Taps the piece's centre `times` times, then runs 1.1 seconds so the turn can finish before
    /// the z angle is read.
    /// </summary>
    float Tap(RotatePiece p, int times = 1)
    {
        for (int i = 0; i < times; i++) Host.Tap(p.transform.position);
        Host.Run(1.1f);
        return p.transform.eulerAngles.z;
    }

    [Fact]
    public void EveryPieceAtItsAngleWins()
    {
        Host.Step();
        Assert.Equal(90, Tap(dial), 2);
        Assert.Empty(World.Fsm(manager).sentEvents);
        Assert.Equal(30, Tap(wheel), 2);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void WheelsBounceDialsWrapAndResetRestoresTheStart()
    {
        // With the won event suppressed, two correct pieces later send nothing, as the empty event
        // list checks.
        rm.preventWonEvent = true;
        // The dial starts at its answer, 90, which its rotation reads back as 89.99999.
        dial.transform.eulerAngles = new Vector3(0, 0, 90);
        Host.Step();
        // From 0, two wheel taps go 30 then 60, and two more come back through 30 to 0, so the
        // wheel bounces.
        Assert.Equal(60, Tap(wheel, 2), 2);
        Assert.Equal(0, Tap(wheel, 2), 2);
        // From 90 the dial goes to 180, then three taps go 270, 0, 90, so it wraps.
        Assert.Equal(180, Tap(dial), 2);
        Assert.Equal(90, Tap(dial, 3), 2);
        // One tap puts the wheel on 30, its answer, so both pieces are correct.
        Tap(wheel);
        Assert.Equal(2, rm.numberCorrect);
        Assert.Empty(World.Fsm(manager).sentEvents);
        // After the reset only the dial, which starts on its answer, counts as correct, so the
        // count is 1.
        rm.ResetPuzzle();
        Host.Run(1.1f);
        Assert.Equal(1, rm.numberCorrect);
        Assert.Equal(90, dial.transform.eulerAngles.z, 2);
        Assert.Equal(0, wheel.transform.eulerAngles.z, 2);
    }
}
