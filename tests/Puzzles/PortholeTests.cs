/*
 * Places gears on three bolts and checks that rotation spreads from the source bolt and that "won"
 * comes when the last bolt turns. The constructor sets out the bolts at x = -3, 0 and 3 with a
 * neighbour distance table. A fixed large gear is set on bolt 0, and a loose small and large gear
 * are placed below. Every gear has its own FSM, so LastEvent can read whether it was last
 * activated or deactivated. Tapping a placed gear sends it home, and the tests check how that
 * stops the gears it drove.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Gear = PortholeManager.GearType;

public class PortholeTests
{
    readonly GameObject manager;
    readonly PortholeBolt[] bolts = new PortholeBolt[3];
    readonly PortholePiece small, large;

    public PortholeTests()
    {
        World.New();
        manager = World.Obj("Porthole");
        World.Fsm(manager);
        PortholeManager m = manager.AddComponent<PortholeManager>();
        // Row i gives bolt i's distances: 6 between neighbouring bolts, 0 for itself and between
        // the two outer bolts.
        int[][] distances = { new[] { 0, 6, 0 }, new[] { 6, 0, 6 }, new[] { 0, 6, 0 } };
        for (int i = 0; i < 3; i++)
        {
            GameObject b = World.Obj("bolt" + i, -3 + 3 * i, 2);
            b.transform.position = new Vector3(-3 + 3 * i, 2, 1);
            b.AddComponent<CircleCollider2D>().radius = 0.5f;
            bolts[i] = b.AddComponent<PortholeBolt>();
            bolts[i].distanceToNeighbors = distances[i];
        }
        m.allBolts = bolts; m.sourceBolt = bolts[0]; m.lastBolt = bolts[2];
        // The fixed gear is set on the source bolt directly rather than dragged there.
        bolts[0].currentPiece = Piece("fixed", Gear.Large, -3, 2);
        small = Piece("small", Gear.Small, -2, -3);
        large = Piece("large", Gear.Large, 2, -3);
        Host.Step();
    }

    PortholePiece Piece(string name, Gear type, float x, float y)
    {
        GameObject go = World.Obj(name, x, y);
        go.transform.position = new Vector3(x, y, -1);
        go.AddComponent<CircleCollider2D>().radius = 0.4f;
        go.AddComponent<SpriteRenderer>();
        World.Fsm(go);
        PortholePiece p = go.AddComponent<PortholePiece>();
        p.gearType = type;
        p.manager_go = manager;
        return p;
    }

    void DragTo(PortholePiece p, int bolt) => Host.Drag(p.transform.position, bolts[bolt].transform.position);
    /// <summary>
    /// Returns null if the gear's FSM has received no event.
    /// </summary>
    string LastEvent(PortholePiece p) => World.Fsm(p.gameObject).sentEvents.LastOrDefault();

    [Fact]
    public void MeshingGearsCarryTheTurnToTheLastBoltAndWin()
    {
        // Before any move the source bolt already turns and its gear was activated.
        Assert.True(bolts[0].isRotating);
        Assert.Equal("activate", LastEvent(bolts[0].currentPiece));
        DragTo(small, 1);
        // The gear snaps to bolt 1's x and y but keeps its z of -1.
        Assert.Equal(new Vector3(0, 2, -1), small.transform.position);
        Assert.True(bolts[1].isRotating);
        Assert.Equal("activate", LastEvent(small));
        Assert.Empty(World.Fsm(manager).sentEvents);
        DragTo(large, 2);
        Assert.True(bolts[2].isRotating);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        // Taking the middle gear off stops the gear it drove.
        Host.Tap(small.transform.position);
        Assert.Equal(new Vector3(-2, -3, -1), small.transform.position);
        Assert.Null(bolts[1].currentPiece);
        Assert.False(bolts[2].isRotating);
        Assert.Equal("deactivate", LastEvent(large));
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void AWrongSizeStaysStillATakenBoltOrAMissSendsTheGearHome()
    {
        // A large gear on bolt 1 stays there but does not turn, and it receives "deactivate".
        DragTo(large, 1);
        Assert.Equal(large, bolts[1].currentPiece);
        Assert.False(bolts[1].isRotating);
        Assert.Equal("deactivate", LastEvent(large));
        // Bolt 1 is taken, so the small gear goes back to (-2, -3, -1).
        DragTo(small, 1);
        Assert.Equal(new Vector3(-2, -3, -1), small.transform.position);
        // Bolt 1 does not turn, so a gear on bolt 2 does not turn either.
        DragTo(small, 2);
        Assert.False(bolts[2].isRotating);
        Host.Tap(small.transform.position);
        // Dropping at (0, -1), clear of every bolt, returns the gear home and leaves bolt 2 empty.
        Host.Drag(small.transform.position, new Vector2(0, -1));
        Assert.Equal(new Vector3(-2, -3, -1), small.transform.position);
        Assert.Null(bolts[2].currentPiece);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
