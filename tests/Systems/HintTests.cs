/*
 * Builds a scene named HintTestScene whose camera shows Room2, with the hint data, FSM objects for
 * the mote display and buy panel, a hint row prefab and the hint panel. The test walks one room's
 * hint group: reveal the free line, try to buy the next without enough motes, buy it, then mark
 * lines complete. The global numMotes is the balance. Events sent to the FSMs, GameAnalytics
 * design events and Social.reported show what happened.
 */
using System.Linq;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HintTests
{
    readonly GameObject panel, content;
    readonly Collider2D close;

    public HintTests()
    {
        Camera cam = World.New("HintTestScene");
        EscapeMainCamera emc = cam.gameObject.AddComponent<EscapeMainCamera>();
        World.Obj("Room1");
        // Room1 exists, but the current room is Room2, whose group the panel shows.
        emc.currentRoom = World.Obj("Room2");
        World.Obj("HintsData").AddComponent<HintsDataManager>();
        World.Fsm(World.Obj("MoteText"));
        World.Fsm(World.Obj("MoteIcon"));
        World.Fsm(World.Obj("HintBuyManager"));

        // The hint row prefab: texts, a collider that the panel turns on, an FSM for its animation.
        GameObject row = Host.NewPrefab("HintRow");
        row.AddComponent<RectTransform>();
        RevealHintBox box = row.AddComponent<RevealHintBox>();
        box.hintText = row.AddComponent<TextMeshProUGUI>();
        // All four cost fields share one text component, so any of them reads the cost.
        box.hintCostText = box.hintCostShadow = box.hintCostTextRight = box.hintCostShadowRight = row.AddComponent<TextMeshProUGUI>();
        box.revealedHintText = World.Obj("Revealed", 0, 0, row.transform).AddComponent<TextMeshProUGUI>();
        // The row's FlyTo child at local (2, 3) is the target later handed over as "flyTo".
        box.MoteTransformToFlyTo = World.Obj("FlyTo", 2, 3, row.transform).transform;
        box.imageComponent = row.AddComponent<Image>();
        box.openedHintSprite = new Sprite("opened");
        // The collider starts off; the first check expects the panel to turn it on.
        row.AddComponent<BoxCollider2D>().enabled = false;
        World.Fsm(row);

        panel = World.Obj("HintsPanel");
        World.Fsm(panel);
        panel.AddComponent<CanvasGroup>();
        HintManager hm = panel.AddComponent<HintManager>();
        hm.revealHint = row;
        hm.startPosition = hm.endPosition = panel.transform;
        hm.titleText = panel.AddComponent<TextMeshProUGUI>();
        close = hm.hintCloseCollider = World.Box("Close", 4, 4).GetComponent<Collider2D>();
        content = World.Obj("Content");
        hm.scrollContent = content.AddComponent<RectTransform>();
        hm.grid = content.AddComponent<GridLayoutGroup>();
        // With two rows and this 10-unit vertical spacing, the content is expected to be 100 by
        // 220.
        hm.grid.spacing = new Vector2(0, 10);
        Host.Step();
    }

    RevealHintBox[] Rows() => content.GetComponentsInChildren<RevealHintBox>();

    /// <summary>
    /// Runs the PlayMaker action directly to mark hint major.minor as complete.
    /// </summary>
    static void Complete(int major, int minor)
    {
        new HintComplete { majorHintID = major, minorHintID = minor }.OnEnter();
    }

    [Fact]
    public void RoomHintsAreBoughtWithMotesAndFinishedGroupsReportTheirAchievement()
    {
        // The camera shows Room2: its group, with the free first line as the only row.
        Assert.Equal("The picture frame", panel.GetComponent<TextMeshProUGUI>().text);
        Assert.Single(Rows());
        Assert.True(Rows()[0].GetComponent<BoxCollider2D>().enabled);

        Rows()[0].SendMessage("HintPressed");
        Host.Step();
        // After the free line is pressed there are two rows: the priced row first with its text
        // hidden and cost 2, and the revealed free line second.
        RevealHintBox[] rows = Rows();
        Assert.Equal(2, rows.Length);
        Assert.Equal("One of the frames hangs crooked.", rows[1].revealedHintText.text);
        Assert.False(rows[0].revealedHintText.gameObject.activeSelf);
        Assert.Equal("2", rows[0].hintCostText.text);
        Assert.Equal(new Vector2(100, 220), content.GetComponent<RectTransform>().sizeDelta);

        // Two motes needed, one held: the buy panel instead.
        FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value = 1;
        rows[0].SendMessage("HintPressed");
        Assert.Equal(new[] { "deactivate" }, World.Fsm(panel).sentEvents);
        Assert.Equal(new[] { "Show Hint" }, World.Fsm(GameObject.Find("HintBuyManager")).sentEvents);
        Assert.Empty(World.Fsm(GameObject.Find("MoteIcon")).sentEvents);

        // With five motes the buy goes through. The mote icon gets "decrement", the row's FSM gets
        // "activate", the analytics event names the scene and hint 1:1, and the close collider is
        // off during the reveal.
        FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value = 5;
        rows[0].SendMessage("HintPressed");
        Assert.Equal(new[] { "decrement" }, World.Fsm(GameObject.Find("MoteIcon")).sentEvents);
        Assert.Equal(new Vector3(2, 3, 0), SetEventProperties.properties["flyTo"]);
        Assert.Equal(new[] { "activate" }, World.Fsm(rows[0].gameObject).sentEvents);
        Assert.Contains("RevealHint:LevelNumHintTestScene:1:1", GameAnalyticsSDK.GameAnalytics.designEvents);
        Assert.False(close.enabled);
        // The text is still hidden at 1.8 seconds and shown by 2.0, when the close collider comes
        // back on.
        Host.Run(1.8f);
        Assert.False(rows[0].revealedHintText.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.True(close.enabled);
        Assert.Equal("Straighten the frame to reveal the code.", rows[0].revealedHintText.text);
        Assert.Equal(2, Rows().Count(r => r.revealedHintText.gameObject.activeSelf));

        // HintComplete marks lines; only the group's last line reports its achievement.
        Complete(1, 0);
        Assert.Empty(Social.reported);
        Complete(1, 1);
        // The achievement is reported once, at 100 percent.
        Assert.Equal(("achievement_framed", 100.0), Social.reported.Single());
        Host.Step();
        Assert.Empty(Host.exceptions);
    }
}
