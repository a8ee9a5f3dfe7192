/*
 * Checks a wheel turned by left and right buttons. The last sixteen taps must equal Answer to send
 * "won", after which the wheel stops turning. Taps made while a turn is still animating are
 * ignored.
 */
using UnityEngine;
using Xunit;

public class LeftRightWheelTests
{
    readonly GameObject wheel;
    const string Answer = "RRRLLLLRRRRRLLRR";

    public LeftRightWheelTests()
    {
        World.New();
        wheel = World.Obj("Wheel");
        World.Fsm(wheel);
        LeftRightWheelCombinationManager m = wheel.AddComponent<LeftRightWheelCombinationManager>();
        foreach (bool left in new[] { true, false })
        {
            LeftRightWheelPiece p = World.Box(left ? "L" : "R", left ? -3 : 3, -3).AddComponent<LeftRightWheelPiece>();
            p.manager = m;
            p.isLeft = left;
        }
        Host.Step();
    }

    void Turn(string taps)
    {
        foreach (char c in taps)
        {
            Host.Tap(new Vector2(c == 'L' ? -3 : 3, -3));
            // 0.55 s lets each turn finish, so every tap counts.
            Host.Run(0.55f);
        }
    }

    [Fact]
    public void TheLastSixteenTapsInOrderWin()
    {
        // Three wrong leading taps come before the first 15 answer taps, showing that only the
        // latest sixteen are compared.
        Turn("LLR" + Answer.Substring(0, 15));
        Assert.Empty(World.Fsm(wheel).sentEvents);
        Turn("R");
        Assert.Equal(new[] { "won" }, World.Fsm(wheel).sentEvents);
        // After the win, further taps leave the angle at 270 and send no second event.
        Assert.Equal(270, wheel.transform.eulerAngles.z, 2);
        Turn("LR");
        Assert.Equal(270, wheel.transform.eulerAngles.z, 2);
        Assert.Single(World.Fsm(wheel).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void TapsDuringATurnAreIgnored()
    {
        Host.Tap(new Vector2(-3, -3));
        Host.Tap(new Vector2(-3, -3));
        Host.Run(0.55f);
        // Two quick taps give a single 30-degree turn.
        Assert.Equal(30, wheel.transform.eulerAngles.z, 2);
    }
}
