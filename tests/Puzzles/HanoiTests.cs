/*
 * Plays Towers of Hanoi with drags. Five weighted plates start on the first tower, and each tower
 * has five slot anchors. The manager's FSM gets "won" once every plate is on the third tower. Move
 * finds a tower's top plate through each piece's tower_go, so the pieces must keep that field
 * current as they move.
 */
using UnityEngine;
using Xunit;

public class HanoiTests
{
    readonly GameObject manager;
    readonly GameObject[] towers = new GameObject[3];

    public HanoiTests()
    {
        World.New();
        manager = World.Obj("HanoiManager");
        World.Fsm(manager);
        HanoiManager hm = manager.AddComponent<HanoiManager>();
        for (int t = 0; t < 3; t++)
        {
            towers[t] = World.Box("tower" + (t + 1), -3 + 3 * t, 0, 2, 4);
            towers[t].transform.position = new Vector3(-3 + 3 * t, 0, 5);
            HanoiTower tower = towers[t].AddComponent<HanoiTower>();
            GameObject[] slots = new GameObject[5];
            // Slots are 0.6 apart from y -1.5, so slot4 is the top one at y 0.9.
            for (int s = 0; s < 5; s++) slots[s] = World.Obj("slot" + s, -3 + 3 * t, -1.5f + 0.6f * s, towers[t].transform);
            tower.slot0 = slots[0]; tower.slot1 = slots[1]; tower.slot2 = slots[2]; tower.slot3 = slots[3]; tower.slot4 = slots[4];
        }
        hm.tower1 = towers[0]; hm.tower2 = towers[1]; hm.tower3 = towers[2];
        // Plates are built heaviest first: weight 5 sits at y -1.5 and weight 1 at y 0.9, matching
        // the tower's slots.
        for (int w = 5; w >= 1; w--)
        {
            GameObject plate = World.Box("hanoi" + w, -3, -1.5f + 0.6f * (5 - w), 0.5f, 0.5f);
            HanoiPiece piece = plate.AddComponent<HanoiPiece>();
            piece.weight = w;
            piece.hanoiManagerGameObject = manager;
            piece.tower_go = towers[0];
        }
        Host.Step();
    }

    /// <summary>
    /// Towers are numbered from 1. The top plate is the highest one whose tower_go is the source
    /// tower, and it is dragged to the destination tower's centre.
    /// </summary>
    void Move(int from, int to)
    {
        GameObject top = null;
        foreach (HanoiPiece p in Object.FindObjectsOfType<HanoiPiece>())
            if (p.tower_go == towers[from - 1] && (top == null || p.transform.position.y > top.transform.position.y)) top = p.gameObject;
        Host.Drag(top.transform.position, towers[to - 1].transform.position);
    }

    /// <summary>
    /// This is the standard recursion; five plates take 2^5 - 1 = 31 moves.
    /// </summary>
    void Solve(int n, int from, int to, int via)
    {
        if (n == 0) return;
        Solve(n - 1, from, via, to);
        Move(from, to);
        Solve(n - 1, via, to, from);
    }

    [Fact]
    public void FivePlatesMovedToTheThirdTowerWin()
    {
        Solve(5, 1, 3, 2);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        // The lightest plate ends in the top slot of the third tower.
        Assert.Equal(towers[2].transform.Find("slot4").position, GameObject.Find("hanoi1").transform.position);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void PlateOntoALighterOneOrOutsideATowerGoesBack()
    {
        // hanoi1 goes onto tower 3, so moving hanoi2 onto it must be refused and hanoi2 returns.
        Move(1, 3);
        Vector3 two = GameObject.Find("hanoi2").transform.position;
        Move(1, 3);
        Assert.Equal(two, GameObject.Find("hanoi2").transform.position);
        // (0, 4.5) is above tower 2, whose 4-high box spans y -2 to 2, so the drop lands on no
        // tower.
        Host.Drag(two, new Vector2(0, 4.5f));
        Assert.Equal(two, GameObject.Find("hanoi2").transform.position);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
