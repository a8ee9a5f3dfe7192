/*
 * Moves a tagged ball in steps toward a trigger goal and checks that reaching it sends "won",
 * parents the ball to the goal, centres it there and disables the ball's TrackBall. An untagged
 * box overlapping the goal shows that only the tagged ball counts.
 */
using UnityEngine;
using Xunit;

public class MazeTrackTests
{
    [Fact]
    public void TheBallReachingTheGoalWinsAndStaysThere()
    {
        World.New();
        PlayMakerFSM room = World.Fsm(World.Obj("Room"));
        GameObject goal = World.Box("Goal", 3, 1);
        goal.GetComponent<Collider2D>().isTrigger = true;
        goal.AddComponent<MazeTrackPuzzle>().sendWonEvent = room;
        World.Box("Stone", 3, 1.2f, 0.5f, 0.5f); // untagged: does not count
        GameObject ball = World.Obj("Ball", -3, 0);
        ball.tag = "BallCollider";
        ball.AddComponent<CircleCollider2D>().radius = 0.25f;
        TrackBall track = ball.AddComponent<TrackBall>();
        Host.Step();
        Assert.Empty(room.sentEvents);
        // Each frame moves the ball 0.5 right and 0.1 up, from (-2.5, 0.1) to at most (3, 1.2);
        // the loop stops at the first event.
        for (int i = 1; i <= 12 && room.sentEvents.Count == 0; i++)
        {
            ball.transform.position = new Vector3(-3 + 0.5f * i, 0.1f * i, 0);
            Host.Step();
        }
        Assert.Equal(new[] { "won" }, room.sentEvents);
        Assert.Equal(goal.transform, ball.transform.parent);
        // The ball snaps to the goal centre (3, 1, 0), not to where it entered.
        Assert.Equal(new Vector3(3, 1, 0), ball.transform.position);
        Assert.False(track.enabled);
        Assert.Empty(Host.exceptions);
    }
}
