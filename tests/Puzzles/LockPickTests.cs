/*
 * Drives the lock-pick puzzle through taps and checks which pins end up in the correct position.
 * The constructor builds three pins under one manager, each with its own up and down marker and a
 * shared pick object. It chains the links so that pin 0 drives pin 1 and pin 1 drives pin 2.
 * TapPin taps a pin, lets 1.2 seconds of frames run, and returns isCorrectPosition for every pin,
 * so each assertion is a snapshot after one move.
 */
using UnityEngine;
using Xunit;

public class LockPickTests
{
    readonly GameObject manager;
    readonly LockPickPiece[] pins = new LockPickPiece[3];
    readonly GameObject pick;

    // Pins A (down, linked to B), B (up, linked to C), C (down); the pick rests below.
    public LockPickTests()
    {
        World.New();
        manager = World.Obj("LockPickManager");
        World.Fsm(manager);
        LockPickManager lm = manager.AddComponent<LockPickManager>();
        pick = World.Obj("pick", -4, -3, manager.transform);
        bool[] up = { false, true, false };
        for (int i = 0; i < 3; i++)
        {
            // Pins sit at x = -2, 0 and 2, with y 1 if they start up and -1 if they start down.
            GameObject go = World.Box("pin" + i, 2 * i - 2, up[i] ? 1 : -1, 1, 1, manager.transform);
            pins[i] = go.AddComponent<LockPickPiece>();
            pins[i].upPosition = World.Obj("up", 0, 1, manager.transform);
            pins[i].downPosition = World.Obj("down", 0, -1, manager.transform);
            pins[i].startingPositionIsUp = up[i];
            pins[i].lockPick = pick;
            pins[i].manager = lm;
        }
        // Pin 2 gets no link, so tapping it moves only itself.
        pins[0].linkedPiece = pins[1];
        pins[1].linkedPiece = pins[2];
        Host.Step();
    }

    bool[] TapPin(int i)
    {
        Host.Tap(pins[i].transform.position);
        Host.Run(1.2f);
        return System.Array.ConvertAll(pins, p => p.isCorrectPosition());
    }

    [Fact]
    public void AllPinsUpWin()
    {
        // Pin 0 goes up and pin 1, its link, goes down; pin 2 is untouched because links do not
        // chain further.
        Assert.Equal(new[] { true, false, false }, TapPin(0));
        // Pin 1 comes back up and lifts pin 2 through its link, so all three are correct and "won"
        // is sent once.
        Assert.Equal(new[] { true, true, true }, TapPin(1));
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Equal(1, pins[2].transform.position.y, 3);
        // The pick ends back at its starting point (-4, -3).
        Assert.Equal(new Vector3(-4, -3, 0), pick.transform.position);
        // A tap after the win leaves every pin correct.
        Assert.Equal(new[] { true, true, true }, TapPin(0));
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void APinFlipsItsLinkButNotTheLinksLink()
    {
        Assert.Equal(new[] { false, true, true }, TapPin(2));
        // Pin 1 drops, and its link pulls pin 2 back down to y = -1.
        Assert.Equal(new[] { false, false, false }, TapPin(1));
        Assert.Equal(-1, pins[2].transform.position.y, 3);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
