/*
 * Tests for the mote counter, level completion and the map's level thumbnails, each run in a fresh
 * world that has the five named scenes. The mote test checks that adding motes saves at once,
 * while spending waits for an explicit save. The level test checks that completing a level records
 * the saved progress, awards and analytics before loading the next scene. The map test checks that
 * thumbnails compare their checkpoint range with the saved next level to pick which to highlight,
 * enable or lock, and what a tap loads.
 */
using System.Linq;
using GameAnalyticsSDK;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MoteAndLevelTests
{
    /// <summary>
    /// The scene order fixes the build indices used below: Menu 0, Map 1, Level2 2, Level3 3,
    /// Level4 4.
    /// </summary>
    public MoteAndLevelTests()
    {
        World.New("Menu", "Map", "Level2", "Level3", "Level4");
    }

    /// <summary>
    /// The global PlayMaker integer is the live mote count that MoteManager reads and saves.
    /// </summary>
    static FsmInt Motes => FsmVariables.GlobalVariables.GetFsmInt("numMotes");

    [Fact]
    public void MotesAreAddedRemovedFlownAndSaved()
    {
        PlayMakerFSM text = World.Fsm(World.Obj("MoteText")), icon = World.Fsm(World.Obj("MoteIcon"));
        Motes.Value = 4;
        // From 4 motes, adding 3 saves 7 straight away and records the added amount under the
        // empty key.
        MoteManager.AddMotes(3);
        Assert.Equal(7, PlayerPrefs.GetInt(Constants.numberOfMotes));
        Assert.Equal(3, SetEventProperties.properties[""]);

        Motes.Value = 7;
        // Spending 8 of 7 motes is refused, while spending exactly 7 succeeds.
        Assert.False(MoteManager.RemoveMotesFlyTo(8, Vector3.one));
        Assert.True(MoteManager.RemoveMotesFlyTo(7, Vector3.one));
        // Across the add and the successful spend, the text FSM has received two increment events
        // and the icon one decrement.
        Assert.Equal(new[] { "increment", "increment" }, text.sentEvents);
        Assert.Equal(new[] { "decrement" }, icon.sentEvents);
        Assert.Equal(Vector3.one, SetEventProperties.properties["flyTo"]);
        Assert.Equal(7, SetEventProperties.properties["numMotes"]);
        Assert.Equal(7, PlayerPrefs.GetInt(Constants.numberOfMotes)); // spending waits for a save

        Motes.Value = 0; // as the mote text's FSM counts down
        MoteManager.SaveMotes();
        Assert.Equal(0, PlayerPrefs.GetInt(Constants.numberOfMotes));
    }

    [Fact]
    public void LevelCompleteSavesProgressAwardsAndLoadsTheNextScene()
    {
        // Level3 is build index 3, the value expected as levelLoadedFrom.
        SceneManager.LoadScene("Level3");
        Host.Step();
        LevelComplete lc = World.Obj("LevelComplete").AddComponent<LevelComplete>();
        Motes.Value = 25;
        PlayerPrefs.SetInt(Constants.nextLevelToLoad, 9);
        lc.SendMessage("UpdateLevelProgress");
        // A saved 9 is not lowered to this level's number.
        Assert.Equal(9, PlayerPrefs.GetInt(Constants.nextLevelToLoad));
        Assert.Equal(3, PlayerPrefs.GetInt(Constants.levelLoadedFrom));
        Assert.Equal(25, PlayerPrefs.GetInt(Constants.numberOfMotes));
        Assert.Equal(("achievement_framed", 100.0), Social.reported.Single());
        // A balance of 25 falls in the 21-30 bucket of the design event.
        Assert.Equal(new[] { "EndingMoteBalance:LevelNumLevel3:21-30" }, GameAnalytics.designEvents);

        PlayerPrefs.SetInt(Constants.nextLevelToLoad, 2);
        lc.levelsToSkip = 1;
        lc.loadNextLevel = true;
        lc.nextLevelToLoad = "Level4";
        lc.SendMessage("UpdateLevelProgress");
        // Level3's index 3, plus one, plus one skipped level, gives 5, which replaces the lower
        // saved 2.
        Assert.Equal(5, PlayerPrefs.GetInt(Constants.nextLevelToLoad));
        Host.Step();
        Assert.Equal("Level4", SceneManager.GetActiveScene().name);
        Assert.Empty(Host.exceptions);
    }

    /// <summary>
    /// The 1 by 1 box collider lets a tap at the given position hit the thumbnail.
    /// </summary>
    LevelSelectThumbnail Thumb(int first, int last, float x)
    {
        LevelSelectThumbnail t = World.Box("thumb" + first, x, 0).AddComponent<LevelSelectThumbnail>();
        t.firstCheckpoint = first;
        t.lastCheckpoint = last;
        return t;
    }

    [Fact]
    public void MapThumbnailsFollowSavedProgressAndTheCurrentOneStartsItsLevel()
    {
        // With 5 saved, the 2-4 thumbnail counts as done, 5-7 as current and 8-10 as locked.
        PlayerPrefs.SetInt(Constants.nextLevelToLoad, 5);
        PlayMakerFSM fade = World.Fsm(World.Obj("fadeInNewLevel"));
        GameObject fx = Host.NewPrefab("Highlight");
        fx.AddComponent<EllipseRotation>();
        LevelSelectThumbnail done = Thumb(2, 4, -3), current = Thumb(5, 7, 0), locked = Thumb(8, 10, 3);
        current.highlightFx = fx;
        current.transform.position = new Vector3(0, -3, 0);
        // A second 5-7 thumbnail carries the footstep object, which starts inactive so its
        // activation is visible.
        LevelSelectThumbnail back = Thumb(5, 7, 0);
        back.footstepFade = World.Obj("footsteps");
        back.footstepFade.SetActive(false);
        back.transform.position = new Vector3(0, 3, 0);
        // At 0.9 seconds the footsteps are shown, but the highlight is not yet spawned; it appears
        // by 1.1 seconds.
        Host.Run(0.9f);
        Assert.True(back.footstepFade.activeSelf);
        Assert.Null(current.GetComponentInChildren<EllipseRotation>());
        Host.Run(0.2f);
        Transform highlight = current.GetComponentInChildren<EllipseRotation>().transform;
        Vector3 p = highlight.position;
        Host.Step();
        Assert.NotEqual(p, highlight.position);
        // It circles the current thumbnail, within the ellipse's radii (1 and 0.5).
        Assert.InRange(highlight.position.x, -1.01f, 1.01f);
        Assert.InRange(highlight.position.y, -3.51f, -2.49f);
        Assert.True(done.GetComponent<Collider2D>().enabled);
        Assert.False(locked.GetComponent<Collider2D>().enabled);

        // The tap lands on the locked thumbnail, whose disabled collider ignores it.
        Host.Tap(new Vector2(3, 0));
        Assert.Empty(fade.sentEvents);
        Host.Tap(new Vector2(0, -3));
        Assert.Equal(new[] { "activate" }, fade.sentEvents);
        Assert.Equal(5, SetEventProperties.properties["loadLevelInt"]);
        // A finished checkpoint is replayed from its first level.
        Host.Tap(new Vector2(-3, 0));
        Assert.Equal(new[] { "activate", "activate" }, fade.sentEvents);
        Assert.Equal(2, SetEventProperties.properties["loadLevelInt"]);
        Assert.Equal(new[] { "LoadingNewLevel", "LoadingOldLevel" }, GameAnalytics.designEvents);
        Assert.Equal(new float?[] { 5, 2 }, GameAnalytics.designEventValues);
    }
}
