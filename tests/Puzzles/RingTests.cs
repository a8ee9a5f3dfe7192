/*
 * Turns rings by dragging the pointer around them and checks the snapped angle, the won event and
 * linked-ring following. Turn presses one unit from a ring's centre, inside its 1.5 collider
 * radius. It moves one degree a frame to the end angle, releases, and returns the ring's z angle.
 * The tests show the angle snapping to multiples of 20 and "won" arriving only once both rings
 * match their answers.
 */
using UnityEngine;
using Xunit;

public class RingTests
{
    readonly GameObject manager;
    readonly RingRotationPiece[] rings = new RingRotationPiece[2];

    // Two rings of radius 1.5 centred at (-3, 0) and (3, 0); the answers are 100 and 260 (-100).
    public RingTests()
    {
        World.New();
        manager = World.Obj("RingManager");
        World.Fsm(manager);
        RingManager rm = manager.AddComponent<RingManager>();
        int[] answers = { 100, 260 };
        for (int i = 0; i < 2; i++)
        {
            GameObject go = World.Obj("ring" + i, 6 * i - 3, 0);
            go.AddComponent<CircleCollider2D>().radius = 1.5f;
            rings[i] = go.AddComponent<RingRotationPiece>();
            rings[i].correctLocalZ = answers[i];
            rings[i].ringManager = rm;
        }
        rm.rings = rings;
        Host.Step();
    }

    // Drags the pointer around ring i from angle `from` to `to` (degrees), one degree a frame.
    float Turn(int i, float from, float to)
    {
        Vector2 c = rings[i].transform.position;
        // Maps an angle in degrees to the point one unit from the centre at that angle.
        System.Func<float, Vector2> at = a => c + new Vector2(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad));
        Host.Press(at(from));
        Host.Step();
        // Steps by 1 toward `to`, so from and to are whole degrees here; when they are equal the
        // loop does not run.
        for (float a = from; a != to; a += Mathf.Sign(to - from)) { Host.Move(at(a)); Host.Step(); }
        Host.Move(at(to));
        Host.Step();
        Host.Release();
        Host.Step();
        return rings[i].transform.eulerAngles.z;
    }

    [Fact]
    public void BothRingsTurnedToTheirAnglesWin()
    {
        // A 97 degree turn snaps to 100, ring 0's answer.
        Assert.Equal(100, Turn(0, 0, 97), 2);
        Assert.True(rings[0].isCorrect);
        Assert.Empty(World.Fsm(manager).sentEvents);
        // Turning from 90 to -10 is -100 degrees, which reads as 260.
        Assert.Equal(260, Turn(1, 90, -10), 2);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void RingsSnapToTwentyDegreesAndALinkedRingFollows()
    {
        // A 90 degree turn ends at 80.
        Assert.Equal(80, Turn(0, 0, 90), 2);
        Assert.Equal(80, Turn(0, 10, 10), 2);
        // 80 plus a 75 degree turn is 155, which snaps to 160.
        Assert.Equal(160, Turn(0, 30, 105), 2);
        Assert.False(rings[0].isCorrect);
        Turn(1, 0, 0);
        rings[0].linkedRing = rings[1].gameObject;
        // 160 plus 60 is 220.
        Assert.Equal(220, Turn(0, 0, 60), 2);
        // The linked ring, pressed earlier at its own centre, turns by the same 60 degrees.
        Assert.Equal(60, rings[1].transform.eulerAngles.z, 2);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
