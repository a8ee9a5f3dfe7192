/*
 * Plays the river-crossing puzzle. Four pieces start under titanic on the left bank, the raft
 * moves between two points, and tapping a piece moves it on or off the raft. Play runs a
 * space-separated script in which each name is a tap and go calls MoveRaft, then runs 1.6 s. The
 * tests check the winning sequence, the refusals sent to the top bar through SetEventProperties,
 * the dialogue when a forbidden pair is left alone, and the reset that follows.
 */
using System.Collections.Generic;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;
using Place = CrossingTheRiverManager.CrossingLocation;

public class CrossingTheRiverTests
{
    readonly Dictionary<string, CrossingTheRiverPiece> p = new Dictionary<string, CrossingTheRiverPiece>();
    readonly CrossingTheRiverManager raft;
    readonly PlayMakerFSM topBar, dialogue;
    readonly GameObject titanic;

    // The four on the Titanic bank (x = -6), the lifeboat bank at x = 6, the raft between them at x = -2 or 2
    // with a seat for each, the two raft buttons, and the dialogue box with its manager.
    public CrossingTheRiverTests()
    {
        World.New();
        topBar = World.Fsm(World.Obj("Top Black Bar"));
        World.Obj("DialogueManager").AddComponent<DialogueManager>();
        dialogue = World.Fsm(World.Obj("Dialogue"));
        DialogueContainer box = dialogue.gameObject.AddComponent<DialogueContainer>();
        box.DialogueTextTransform = World.Obj("text").transform;
        box.CharacterSpriteTransform = World.Obj("portrait").transform;
        titanic = World.Obj("titanic");
        GameObject r = World.Obj("raft", -2, -3);
        World.Fsm(r);
        raft = r.AddComponent<CrossingTheRiverManager>();
        raft.raftTitanicPosition = World.Obj("raftTitanic", -2, -3);
        raft.raftLifeboatPosition = World.Obj("raftLifeboat", 2, -3);
        raft.lifeboatParent = World.Obj("lifeboat");
        raft.toTitanicButton = Button("toTitanic", -4);
        raft.toLifeboatButton = Button("toLifeboat", 4);
        string[] names = { "Alice", "Hiro", "Dog", "Supplies" };
        for (int i = 0; i < 4; i++)
        {
            GameObject go = World.Box(names[i], -6, 2 - 1.2f * i, 0.3f, 0.3f, titanic.transform);
            go.AddComponent<SpriteRenderer>().sprite = new Sprite(names[i]);
            CrossingTheRiverPiece piece = p[names[i]] = go.AddComponent<CrossingTheRiverPiece>();
            piece.manager = raft;
            piece.onTitanicLocation = World.Obj("bank", -6, 2 - 1.2f * i);
            piece.onLifeBoatLocation = World.Obj("boat", 6, 2 - 1.2f * i);
            // Each piece's bank, boat and seat points share its row. The seats are children of the
            // raft, so they travel with it.
            piece.onRaftLocation = World.Obj("seat", -2.6f + 0.4f * i, -3, r.transform);
        }
        // The manager is also given the four pieces by role.
        raft.alice = p["Alice"]; raft.hiro = p["Hiro"]; raft.dog = p["Dog"]; raft.supplies = p["Supplies"];
        Host.Step();
    }

    static GameObject Button(string name, float x)
    {
        GameObject go = World.Box(name, x, -4);
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    // Taps each named piece in turn; "go" is the raft button, then the crossing.
    void Play(string moves)
    {
        // Each word must be a dictionary key or go; any other word throws KeyNotFoundException.
        foreach (string m in moves.Split(' '))
            if (m == "go") { raft.MoveRaft(); Host.Run(1.6f); }
            else Host.Tap(p[m].transform.position);
    }

    [Fact]
    public void AllFourReachTheLifeboat()
    {
        // Alice rides every trip, and Hiro with Dog or Dog with Supplies is never left alone. The
        // script ends with Alice still seated at the lifeboat side, so won has not been sent yet.
        Play("Alice Dog go Dog go Hiro go Hiro Dog go Dog Supplies go Supplies go Dog go Dog");
        Assert.Empty(raft.GetComponent<PlayMakerFSM>().sentEvents);
        // Tapping Alice off the raft completes the lifeboat and sends won.
        Play("Alice");
        Assert.Equal(new[] { "won" }, raft.GetComponent<PlayMakerFSM>().sentEvents);
        Assert.All(p.Values, x => Assert.Equal(Place.Lifeboat, x.location));
        // Alice's lifeboat point is row 0, at (6, 2).
        Assert.Equal(new Vector3(6, 2, 0), p["Alice"].transform.position);
        Assert.Empty(dialogue.sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void AliceRidesTwoAtMostAndAPairLeftAloneStartsOver()
    {
        Play("Hiro");
        // With Hiro alone on the raft, the lifeboat button shows, but MoveRaft leaves the raft at
        // (-2, -3) and sends a top bar message starting "Alice has to be".
        Assert.True(raft.toLifeboatButton.GetComponent<Renderer>().enabled);
        raft.MoveRaft();
        Host.Run(1.6f);
        Assert.Equal(new Vector3(-2, -3, 0), raft.transform.position);
        Assert.StartsWith("Alice has to be", (string)SetEventProperties.properties[""]);
        // Hiro and Alice are seated, so Dog is refused as a third and stays on the Titanic bank.
        Play("Alice Dog");
        Assert.Equal(Place.Titanic, p["Dog"].location);
        Assert.Equal("The raft can only carry two at a time.", SetEventProperties.properties[""]);

        // Hiro steps off and Supplies boards. The crossing leaves Hiro with Dog on the bank, so
        // the dialogue is sent and every piece goes back under titanic. The raft returns to its
        // titanic point and the lifeboat button hides.
        Play("Hiro Supplies go");
        Assert.Equal(new[] { "dialogue" }, dialogue.sentEvents);
        Assert.Equal("Dialogue/crossingRiverHiroDog1", SetEventProperties.properties["dialogue"]);
        Assert.All(p.Values, x => Assert.Equal((Place.Titanic, titanic.transform), (x.location, x.transform.parent)));
        Assert.Equal(new Vector3(-6, 2, 0), p["Alice"].transform.position);
        Assert.Equal(raft.raftTitanicPosition.transform.position, raft.transform.position);
        Assert.False(raft.toLifeboatButton.GetComponent<Renderer>().enabled);

        // Alice with Hiro leaves Dog with Supplies, giving the other dialogue and another reset.
        // won is still not sent. The top bar holds only the two refusals from earlier.
        Play("Alice Hiro go");
        Assert.Equal("Dialogue/crossingRiverDogSupplies1", SetEventProperties.properties["dialogue"]);
        Assert.Equal(Place.Titanic, p["Hiro"].location);
        Assert.Empty(raft.GetComponent<PlayMakerFSM>().sentEvents);
        Assert.Equal(2, topBar.sentEvents.Count);
    }
}
