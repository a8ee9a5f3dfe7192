/*
 * Checks a series of small behaviours, one per test. Each test builds World objects, advances them
 * with Host.Step or Host.Run, and then reads Unity state back. xUnit makes a new instance for
 * every test, so World.New in the constructor runs before each one. Static flags such as
 * HaikuBuildSettings.isDebug and isGooglePlay are changed inside try blocks and put back in
 * finally, so a failing assert cannot leave them changed for later tests.
 */
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SmallComponentTests
{
    /// <summary>
    /// World.New gets the scene names Menu and Level1; the singleton test later loads Level1 by
    /// name and checks the active scene.
    /// </summary>
    public SmallComponentTests() { World.New("Menu", "Level1"); }

    /// <summary>
    /// Uses a 0.001 tolerance, so float error from scaling or moving (2 * 1.2 can come out as
    /// 2.4000001) does not fail a comparison.
    /// </summary>
    static bool Near(Vector3 a, Vector3 b) => Vector3.Distance(a, b) < 1e-3f;

    [Fact]
    public void DestroyIfReleaseRemovesItsObjectUnlessDebug()
    {
        GameObject cheat = World.Obj("cheat");
        cheat.AddComponent<DestroyIfRelease>();
        // One step is enough for DestroyIfRelease to remove its object. Unity's overloaded ==
        // makes a destroyed object compare equal to null, which is why the check is cheat == null.
        Host.Step();
        Assert.True(cheat == null);
        // isDebug is static. The finally block resets it so that later tests do not run in debug
        // mode.
        HaikuBuildSettings.isDebug = true;
        try
        {
            GameObject kept = World.Obj("debugCheat");
            kept.AddComponent<DestroyIfRelease>();
            Host.Step();
            Assert.True(kept != null);
        }
        finally { HaikuBuildSettings.isDebug = false; }
    }

    [Fact]
    public void DoNotDestroySingletonKeepsOneObjectPerTagAcrossALoad()
    {
        GameObject music = World.Obj("music");
        music.tag = "Music";
        music.AddComponent<DoNotDestroySingleton>();
        // This untagged object has no DoNotDestroySingleton, so it is expected to go with the old
        // scene.
        GameObject other = World.Obj("room");
        SceneManager.LoadScene("Level1");
        Host.Step();
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Assert.True(music != null);
        Assert.True(other == null);
        // The new scene holds its own copy: it removes itself.
        GameObject copy = World.Obj("music");
        copy.tag = "Music";
        copy.AddComponent<DoNotDestroySingleton>();
        Host.Step();
        Assert.True(copy == null);
        // Exactly one Music-tagged object is left after the copy removes itself.
        Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
    }

    [Fact]
    public void SpriteHelpersSetOrderDigitsAndSelectionScale()
    {
        GameObject go = World.Obj("front");
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        SetSortingOrder order = go.AddComponent<SetSortingOrder>();
        order.sortingLayerName = "Foreground";
        order.sortingLayerOrder = 7;

        GameObject counter = World.Obj("counter");
        ShowTwoDigit two = counter.AddComponent<ShowTwoDigit>();
        // Ten sprites named d0 to d9, so the digit shown can be read back from the sprite name.
        two.digits = Enumerable.Range(0, 10).Select(i => new Sprite("d" + i)).ToArray();
        two.onesDigit = World.Obj("ones").AddComponent<SpriteRenderer>();
        two.tensDigit = World.Obj("tens").AddComponent<SpriteRenderer>();

        GameObject item = World.Obj("item");
        item.transform.localScale = new Vector3(2, 3, 1);
        SelectCorrectItemPiece piece = item.AddComponent<SelectCorrectItemPiece>();
        Host.Step();

        Assert.Equal("Foreground", sr.sortingLayerName);
        Assert.Equal(7, sr.sortingOrder);
        // ShowNumber is given a string. "07" puts d0 in the tens renderer and d7 in the ones
        // renderer.
        counter.SendMessage("ShowNumber", "07");
        Assert.Equal("d0", two.tensDigit.sprite.name);
        Assert.Equal("d7", two.onesDigit.sprite.name);
        // Selecting scales x and y by 1.2 from the starting scale: (2, 3, 1) becomes (2.4, 3.6,
        // 1), and z is left at 1. Deselecting gives back exactly (2, 3, 1).
        piece.isSelected = true;
        Assert.True(Near(new Vector3(2.4f, 3.6f, 1), item.transform.localScale));
        piece.isSelected = false;
        Assert.True(Near(new Vector3(2, 3, 1), item.transform.localScale));
    }

    [Fact]
    public void StopDeviceRotationSwitchesLandscapeOnlyWhenSentAsAMessage()
    {
        GameObject go = World.Obj("rotation");
        go.AddComponent<StopDeviceRotation>();
        // With false, every autorotate flag checked here is off. With true, only the two landscape
        // flags come on and both portrait flags stay off.
        go.SendMessage("AllowRotation", false);
        Assert.False(Screen.autorotateToLandscapeLeft || Screen.autorotateToLandscapeRight || Screen.autorotateToPortrait);
        go.SendMessage("AllowRotation", true);
        Assert.True(Screen.autorotateToLandscapeLeft && Screen.autorotateToLandscapeRight);
        Assert.False(Screen.autorotateToPortrait || Screen.autorotateToPortraitUpsideDown);
    }

    [Fact]
    public void TransformToRectTransformPlacesTheLabelOverTheWorldObject()
    {
        // Camera: size 5 on 1280 x 720, so x 4.444, y 2.5 is three quarters across and up.
        GameObject target = World.Obj("target", 40f / 9f, 2.5f);
        // The target's scale (2, 2, 1) is expected to be copied onto the label's localScale.
        target.transform.localScale = new Vector3(2, 2, 1);
        GameObject canvas = World.Obj("Canvas");
        // On an 800 x 600 canvas, a point three quarters across and up from a centre origin is at
        // (0.75 - 0.5) * 800 = 200 and (0.75 - 0.5) * 600 = 150.
        canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(800, 600);
        Canvas c = canvas.AddComponent<Canvas>();
        GameObject label = World.Obj("label");
        RectTransform rt = label.AddComponent<RectTransform>();
        TransformToRectTransform t = label.AddComponent<TransformToRectTransform>();
        t.WorldObject = target;
        t.canvas = c;
        Host.Step();
        Assert.True(Vector2.Distance(new Vector2(200, 150), rt.anchoredPosition) < 0.01f);
        Assert.Equal(new Vector3(2, 2, 1), rt.localScale);
    }

    [Fact]
    public void TrackBallMovesToItsTargetAtFiveUnitsASecondThenStops()
    {
        GameObject go = World.Obj("tracker", 1, 0);
        TrackBall tb = go.AddComponent<TrackBall>();
        tb.ballPosition = new Vector3(2, 0, 0);
        tb.positionDirty = true;
        // The tracker moves at 5 units a second: 0.1 s moves it 0.5, from x 1 to 1.5, with 0.5
        // still to go, so positionDirty stays set.
        Host.Run(0.1f);
        Assert.True(Near(new Vector3(1.5f, 0, 0), go.transform.position));
        Assert.True(tb.positionDirty);
        // Another 0.2 s would allow 1.0 of movement, but the tracker stops exactly on (2, 0, 0),
        // as the exact == check shows, and clears positionDirty.
        Host.Run(0.2f);
        Assert.True(go.transform.position == new Vector3(2, 0, 0));
        Assert.False(tb.positionDirty);
    }

    [Fact]
    public void ReviewLinksOpenTheGooglePlayOrElseTheAmazonAddress()
    {
        GameObject go = World.Obj("review");
        LeaveReviewPlatformOnClick review = go.AddComponent<LeaveReviewPlatformOnClick>();
        review.googlePlayLink = "https://play.example/custom";
        review.amazonLink = "amzn://custom";
        review.iOSLink = "itms://custom";
        // The first pair runs with isGooglePlay at its default of true. The review link is a fixed
        // Google Play address followed by an id, and the custom link is googlePlayLink as set.
        go.SendMessage("OpenPlatformSpecificReviewLink");
        go.SendMessage("OpenPlatformSpecificCustomLink");
        HaikuBuildSettings.isGooglePlay = false;
        try
        {
            go.SendMessage("OpenPlatformSpecificReviewLink");
            go.SendMessage("OpenPlatformSpecificCustomLink");
        }
        finally { HaikuBuildSettings.isGooglePlay = true; }
        // openedUrls records the four calls in the order they were made.
        Assert.Equal(4, Application.openedUrls.Count);
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedUrls[0]);
        Assert.Equal("https://play.example/custom", Application.openedUrls[1]);
        Assert.StartsWith("amzn://apps/android?p=", Application.openedUrls[2]);
        Assert.Equal("amzn://custom", Application.openedUrls[3]);
    }

    [Fact]
    public void ShuffleAndRandomListGiveDistinctValuesInRange()
    {
        List<int> list = Enumerable.Range(0, 10).ToList();
        bool moved = false;
        // Each of the five shuffles must keep the same values 0 to 9. At least one shuffle must
        // change the order, so a shuffle that never moves anything fails.
        for (int i = 0; i < 5; i++)
        {
            list.Shuffle();
            Assert.Equal(Enumerable.Range(0, 10), list.OrderBy(v => v));
            moved |= !list.SequenceEqual(Enumerable.Range(0, 10));
        }
        Assert.True(moved);
        // More than 255 entries: the shuffle still ends.
        List<int> longList = Enumerable.Range(0, 300).ToList();
        // Running the shuffle on a task with a 5 s wait turns a shuffle that never ends into a
        // failed assert instead of a hung test run.
        Assert.True(System.Threading.Tasks.Task.Run(() => longList.Shuffle()).Wait(5000));
        Assert.Equal(Enumerable.Range(0, 300), longList.OrderBy(v => v));

        var seen = new HashSet<int>();
        for (int i = 0; i < 20; i++)
        {
            // Arguments (3, 6, 4) draw 4 distinct values from the 6 values starting at 3, that is
            // 3 to 8.
            List<int> drawn = MasterMindUtility.GenrateTheRandomList(3, 6, 4);
            Assert.Equal(4, drawn.Distinct().Count());
            Assert.All(drawn, v => Assert.InRange(v, 3, 8));
            seen.UnionWith(drawn);
        }
        // A given value is missed by one draw with chance 2/6, so it is missed by all 20 draws
        // with chance (1/3)^20. All six values are expected to have been seen.
        Assert.Equal(6, seen.Count);
        // Asking for 3 of the 3 values starting at 1 must return 1, 2 and 3 in some order.
        Assert.Equal(new[] { 1, 2, 3 }, MasterMindUtility.GenrateTheRandomList(1, 3, 3).OrderBy(v => v));
    }

    [Fact]
    public void MeanPosFollowsTheMiddleOfItsObjects()
    {
        GameObject a = World.Obj("a"), b = World.Obj("b", 2, 4);
        GameObject mid = World.Obj("mid");
        mid.AddComponent<meanPos>().objects = new[] { a, b };
        // a at (0, 0) and b at (2, 4) put mid at their mean, (1, 2, 0).
        Host.Step();
        Assert.True(Near(new Vector3(1, 2, 0), mid.transform.position));
        a.transform.position = new Vector3(4, 0, 0);
        // After a moves to (4, 0), the next step gives ((4 + 2) / 2, (0 + 4) / 2) = (3, 2), so mid
        // follows its objects each frame.
        Host.Step();
        Assert.True(Near(new Vector3(3, 2, 0), mid.transform.position));
    }

    [Fact]
    public void FadeGameObjectFadesItsSpriteOutAndIn()
    {
        GameObject go = World.Obj("photo");
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        FadeGameObject fade = go.AddComponent<FadeGameObject>();
        Host.Step();
        fade.FadeOut();
        // Half a second into FadeOut, alpha is near 0.5. By 1.1 s it has reached exactly 0, so the
        // fade lasts about one second.
        Host.Run(0.5f);
        Assert.InRange(sr.color.a, 0.45f, 0.55f);
        Host.Run(0.6f);
        Assert.Equal(0f, sr.color.a);
        fade.FadeIn();
        Host.Run(1.1f);
        Assert.Equal(1f, sr.color.a);
        // After the fade in, alpha is 1, yet SetColor gives red with alpha 0.
        fade.SetColor(Color.red);
        Assert.Equal(new Color(1, 0, 0, 0), sr.color);
    }

    [Fact]
    public void MeshSwapExampleMakesTheModelForThePlatform()
    {
        GameObject high = Host.NewPrefab("high"), low = Host.NewPrefab("low");
        foreach (RuntimePlatform p in new[] { RuntimePlatform.Android, RuntimePlatform.IPhonePlayer })
        {
            Application.platform = p;
            GameObject go = World.Obj("swap", 1, 2);
            // The object is made inactive before the component is added, so both prefab fields are
            // filled before activation runs the component's Awake.
            go.SetActive(false);
            MeshSwapExample swap = go.AddComponent<MeshSwapExample>();
            swap.highPolyObject = high;
            swap.lowPolyObject = low;
            go.SetActive(true);
        }
        // Across the two platforms, one copy of each prefab is made at the swap object's position
        // (1, 2, 0). The Single check shows the high model was made only once.
        Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("high(Clone)").transform.position);
        Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("low(Clone)").transform.position);
        Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "high(Clone)");
    }

    [Fact]
    public void FacebookIsInitialisedOnAwakeAndTestScriptActivatesItsFsm()
    {
        // Adding the component runs its Awake at once, so FB is initialised without a step, with
        // exactly one init call.
        World.Obj("fb").AddComponent<InitializeFacebook>();
        Assert.True(FB.IsInitialized);
        Assert.Equal(1, FB.initCount);
        GameObject button = World.Obj("button");
        TestScript ts = button.AddComponent<TestScript>();
        ts.fsm = World.Fsm(World.Obj("door"));
        // TapOnButton sends the event activate to the FSM assigned to fsm.
        button.SendMessage("TapOnButton");
        Assert.Equal(new[] { "activate" }, ts.fsm.sentEvents);
    }
}
