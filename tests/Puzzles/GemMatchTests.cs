/*
 * Checks a gem-sliding puzzle of three connected slots. Tapping a slot moves its gem into an empty
 * connected slot, and the slot tags mark which slots are full or empty. Each gem in its correctGem
 * slot starts a particle effect, and the board's FSM gets "won" once every slot's gem is correct.
 * The slots share one particle prefab and are all children of the board.
 */
using UnityEngine;
using Xunit;

public class GemMatchTests
{
    readonly GameObject board;
    readonly GemMatchPiece[] slots = new GemMatchPiece[3];
    readonly GameObject ruby, jade;

    // Three slots, each joined to the other two: ruby sits where jade belongs and back, the third slot is empty.
    public GemMatchTests()
    {
        World.New();
        board = World.Obj("GemBoard");
        World.Fsm(board);
        GameObject fx = Host.NewPrefab("glow");
        fx.AddComponent<ParticleSystem>();
        jade = World.Obj("jade", -2, 0);
        ruby = World.Obj("ruby", 0, 0);
        for (int i = 0; i < 3; i++)
        {
            // Slots sit at x -2, 0 and 2; the empty third slot is raised to y = 3.
            GameObject go = World.Box("slot" + i, 2 * i - 2, i == 2 ? 3 : 0, 1, 1, board.transform);
            go.tag = i == 2 ? GemMatchPiece.kConnectionEmpty : GemMatchPiece.kConnectionFull;
            slots[i] = go.AddComponent<GemMatchPiece>();
            slots[i].gemMatchFX = fx;
        }
        // Each slot lists the other two as connections; for example, slot 0 links to slots 1 and
        // 2.
        for (int i = 0; i < 3; i++) slots[i].connections = new[] { slots[(i + 1) % 3].gameObject, slots[(i + 2) % 3].gameObject };
        slots[0].currentGem = jade; slots[0].correctGem = ruby;
        slots[1].currentGem = ruby; slots[1].correctGem = jade;
        Host.Step();
    }

    void Tap(int i)
    {
        Host.Tap(slots[i].transform.position);
        // 1.6 s is allowed for the gem's move to finish before the next tap.
        Host.Run(1.6f);
    }

    [Fact]
    public void EveryGemInItsSlotWins()
    {
        // Jade moves to the empty slot 2 at (2, 3), ruby then fills slot 0 (where it belongs), and
        // jade finally moves to slot 1 at (0, 0), which completes the board.
        Tap(0);
        Assert.Equal(new Vector3(2, 3, 0), jade.transform.position);
        Tap(1);
        Assert.True(slots[0].GetComponentInChildren<ParticleSystem>().enableEmission);
        Assert.False(slots[1].GetComponentInChildren<ParticleSystem>().enableEmission);
        Assert.Empty(World.Fsm(board).sentEvents);
        Assert.Equal(new Vector3(-2, 0, 0), ruby.transform.position);
        Tap(2);
        Assert.Equal(new Vector3(0, 0, 0), jade.transform.position);
        Assert.Equal(new[] { "won" }, World.Fsm(board).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void ATapWithNoEmptyNeighbourDoesNothingAndAMovedGemCanGoBack()
    {
        // Slot 2 is itself empty, and slots 0 and 1 are full, so the tap moves nothing and only
        // logs.
        Tap(2);
        Assert.Equal(GemMatchPiece.kConnectionEmpty, slots[2].tag);
        Assert.Contains("All connections full", Debug.logs);
        Tap(0);
        Assert.Same(jade, slots[2].currentGem);
        Assert.Equal(GemMatchPiece.kConnectionEmpty, slots[0].tag);
        // Jade goes back to slot 0, so slot 2 is empty again and holds no gem.
        Tap(2);
        Assert.Equal(new Vector3(-2, 0, 0), jade.transform.position);
        Assert.Equal(GemMatchPiece.kConnectionEmpty, slots[2].tag);
        Assert.Null(slots[2].currentGem);
        Assert.Empty(World.Fsm(board).sentEvents);
    }
}
