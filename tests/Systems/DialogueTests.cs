/*
 * Builds a dialogue box with a DialogueContainer and two portrait sprites and plays a named scene
 * line by line. At each line it reads what SetEventProperties holds, with the x positions of the
 * text and the portrait. The test checks the FSM events, the PlayerPrefs mark once the scene ends,
 * and that a scene with no lines closes at once.
 */
using System.Collections.Generic;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

public class DialogueTests
{
    public DialogueTests()
    {
        World.New();
    }

    [Fact]
    public void DialogueShowsItsLinesInOrderThenClosesAndIsMarkedSeen()
    {
        World.Obj("Dialogue").AddComponent<DialogueManager>();
        GameObject box = World.Obj("DialogueBox");
        PlayMakerFSM fsm = World.Fsm(box);
        DialogueContainer dc = box.AddComponent<DialogueContainer>();
        dc.Kate = new Sprite("Kate");
        dc.Sylvia = new Sprite("Sylvia");
        dc.DialogueTextTransform = World.Obj("Text", 0, 1, box.transform).transform;
        dc.CharacterSpriteTransform = World.Obj("Portrait", 0, 2, box.transform).transform;
        Host.Step();

        // Each entry is (dialogue key, sprite, text x, portrait x) for one line.
        var seen = new List<(object, object, float, float)>();
        dc.startScene("crossingRiverHiroDog");
        for (int i = 0; i < 2; i++)
        {
            // SetEventProperties.properties is static, so it holds the line most recently shown.
            Dictionary<string, object> line = SetEventProperties.properties;
            seen.Add((line["dialogue"], line["sprite"], dc.DialogueTextTransform.localPosition.x, dc.CharacterSpriteTransform.localPosition.x));
            // The second nextLine goes past the last line and sends "deactivate".
            dc.nextLine();
        }
        Assert.Equal(("Dialogue/crossingRiverHiroDog1", (object)dc.Kate, 4.4f, -5.1f), seen[0]);
        Assert.Equal(("Dialogue/crossingRiverHiroDog2", (object)dc.Sylvia, -0.3f, 8.73f), seen[1]);
        Assert.Equal(new[] { "dialogue", "dialogue", "deactivate" }, fsm.sentEvents);
        // The scene name becomes a PlayerPrefs key set to 1 when the scene finishes.
        Assert.Equal(1, PlayerPrefs.GetInt("crossingRiverHiroDog"));
        // Only x is moved per line; y keeps the 2 it was given at setup.
        Assert.Equal(2f, dc.CharacterSpriteTransform.localPosition.y);
        // A scene with no lines closes at once.
        dc.startScene("noSuchScene");
        Assert.Equal(new[] { "dialogue", "dialogue", "deactivate", "deactivate" }, fsm.sentEvents);
        Assert.Empty(Host.exceptions);
    }
}
