/*
 * Checks a lantern puzzle on a grid of targets. A lantern dropped on a target snaps there, and the
 * targets light in a run from it that stops at a gap in the cells. A refused drop, an off-target
 * drop or a tap sends the lantern back to its start and turns off its light. The manager's FSM
 * gets "won" when every target is lit.
 */
using UnityEngine;
using Xunit;

public class LanternTests
{
    readonly GameObject manager;
    readonly LanternTarget[] targets = new LanternTarget[4];
    readonly GameObject[] lanterns = new GameObject[2];

    // Targets in cells (0,0) (1,0) (2,0) and, past a gap, (4,0); two lanterns below.
    public LanternTests()
    {
        World.New();
        manager = World.Obj("LanternManager");
        World.Fsm(manager);
        manager.AddComponent<LanternManager>();
        int[] cells = { 0, 1, 2, 4 };
        for (int i = 0; i < 4; i++)
        {
            // x = cell * 1.5 - 3 gives -3, -1.5, 0 and 3; cell 3 is left empty as the gap.
            GameObject t = World.Box("target" + i, cells[i] * 1.5f - 3, 1, 1, 1, manager.transform);
            t.AddComponent<SpriteRenderer>().enabled = false;
            targets[i] = t.AddComponent<LanternTarget>();
            targets[i].xPos = cells[i];
        }
        for (int i = 0; i < 2; i++)
        {
            lanterns[i] = World.Box("lantern" + i, -3 + 2 * i, -3, 0.8f, 0.8f);
            // Lanterns sit at z = -1; the snap keeps this depth.
            lanterns[i].transform.position = new Vector3(-3 + 2 * i, -3, -1);
            lanterns[i].AddComponent<SpriteRenderer>();
            lanterns[i].AddComponent<LanternPiece>().manager_go = manager;
        }
        Host.Step();
    }

    Vector3 Drop(int lantern, int target)
    {
        Host.Drag(lanterns[lantern].transform.position, targets[target].transform.position);
        return lanterns[lantern].transform.position;
    }

    bool[] Lit()
    {
        return System.Array.ConvertAll(targets, t => t.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void LanternsLightingEveryTargetWin()
    {
        // Hidden and shown again, a lantern still takes drags.
        lanterns[0].SetActive(false);
        lanterns[0].SetActive(true);
        // The lantern takes target 1's x and y while keeping z = -1.
        Assert.Equal(new Vector3(-1.5f, 1, -1), Drop(0, 1));
        // A lantern on cell 1 lights cells 0 to 2, and the second lantern on cell 4 covers the
        // last one.
        Drop(1, 3);
        Assert.Equal(new[] { true, true, true, true }, Lit());
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void LightStopsAtAGapAndRefusedOrTappedLanternsGoHome()
    {
        Vector3 home = lanterns[1].transform.position;
        Drop(0, 1);
        Assert.Equal(new[] { true, true, true, false }, Lit());
        // Target 1 is already taken, so the second lantern returns to its start.
        Assert.Equal(home, Drop(1, 1));
        // (5, -3) is on no target, so the lantern stays home.
        Host.Drag(home, new Vector2(5, -3));
        Assert.Equal(home, lanterns[1].transform.position);
        // Tapping a placed lantern sends it home, and every target goes dark.
        Host.Tap(lanterns[0].transform.position);
        Assert.Equal(new Vector3(-3, -3, -1), lanterns[0].transform.position);
        Assert.Equal(new[] { false, false, false, false }, Lit());
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
