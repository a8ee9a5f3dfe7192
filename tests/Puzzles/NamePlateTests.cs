/*
 * Drags name plates onto tag-marked targets and checks placement, refusals, returns home and the
 * win. The constructor makes two targets at y = 2, both tagged kNamePlateOffTarget. It makes three
 * plates at y = -2, of which plate 2 has no target and is not kept in plates. Plate 1 refuses
 * wrong targets. A target's tag switches to kNamePlateOnTarget while it holds a plate and back
 * when the plate leaves. Home rebuilds a plate's starting position from the same formula as the
 * constructor.
 */
using UnityEngine;
using Xunit;

public class NamePlateTests
{
    readonly GameObject manager;
    readonly GameObject[] targets = new GameObject[2];
    readonly NamePlate[] plates = new NamePlate[2];

    public NamePlateTests()
    {
        World.New();
        manager = World.Obj("NamePlates");
        World.Fsm(manager);
        NamePlateManager m = manager.AddComponent<NamePlateManager>();
        for (int i = 0; i < 2; i++)
        {
            targets[i] = World.Box("target" + i, -2 + 4 * i, 2, 2, 1, manager.transform);
            targets[i].transform.position = new Vector3(-2 + 4 * i, 2, 1);
            targets[i].tag = NamePlateManager.kNamePlateOffTarget;
            targets[i].AddComponent<NamePlateTarget>();
        }
        for (int i = 0; i < 3; i++)
        {
            GameObject go = World.Box("plate" + i, -2 + 2 * i, -2, 1.5f, 0.5f, manager.transform);
            go.transform.position = new Vector3(-2 + 2 * i, -2, -1);
            go.AddComponent<SpriteRenderer>();
            NamePlate p = go.AddComponent<NamePlate>();
            p.manager = m;
            // Plate 2 has an empty target list, so it belongs nowhere and only sits in the scene.
            p.correctTargets = i < 2 ? new[] { targets[i] } : new GameObject[0]; // plate2: a title, no target
            if (i < 2) plates[i] = p;
        }
        plates[1].preventIncorrectMove = true;
        Host.Step();
    }

    void DragTo(int plate, Vector2 to) => Host.Drag(plates[plate].transform.position, to);
    Vector3 Home(int i) => new Vector3(-2 + 2 * i, -2, -1);

    [Fact]
    public void EachPlateOnItsOwnTargetWins()
    {
        DragTo(0, targets[0].transform.position);
        Assert.True(plates[0].isCorrectPosition);
        Assert.Empty(World.Fsm(manager).sentEvents);
        DragTo(1, targets[1].transform.position);
        // A placed plate takes the target's x and y but keeps its own z of -1.
        Assert.Equal(new Vector3(2, 2, -1), plates[1].transform.position);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        // After the win every collider under the manager is off, targets and plates alike.
        Assert.All(manager.GetComponentsInChildren<Collider2D>(), c => Assert.False(c.enabled));
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void WrongTargetsTakenTargetsAndTapsSendPlatesHome()
    {
        // Without preventIncorrectMove a wrong target holds the plate, but it is not correct.
        DragTo(0, targets[1].transform.position);
        Assert.Equal(new Vector3(2, 2, -1), plates[0].transform.position);
        Assert.False(plates[0].isCorrectPosition);
        Assert.Equal(NamePlateManager.kNamePlateOnTarget, targets[1].tag);
        // A taken target refuses the plate that belongs there.
        DragTo(1, targets[1].transform.position);
        Assert.Equal(Home(1), plates[1].transform.position);
        // A tap on a placed plate sends it home and frees its target.
        Host.Tap(plates[0].transform.position);
        Assert.Equal(Home(0), plates[0].transform.position);
        Assert.Equal(NamePlateManager.kNamePlateOffTarget, targets[1].tag);
        // With preventIncorrectMove a wrong free target sends the plate home; so does open space.
        DragTo(1, targets[0].transform.position);
        Assert.Equal(Home(1), plates[1].transform.position);
        Assert.Equal(NamePlateManager.kNamePlateOffTarget, targets[0].tag);
        DragTo(0, new Vector2(0, 4));
        Assert.Equal(Home(0), plates[0].transform.position);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
