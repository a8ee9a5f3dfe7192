/*
 * Runs custom PlayMaker actions outside a running state machine. Enter prepares an action and
 * calls OnEnter once. Each test then reads the events fired on the action's Fsm, the events
 * delivered to target FSMs, or the Unity state the action changed. Own builds the FsmOwnerDefault
 * the actions read. Fsm.EventData is static, so the data one action leaves there can be read after
 * the action finishes.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

public class PlayMakerActionTests
{
    public PlayMakerActionTests() { World.New(); }

    // As PlayMaker runs an action: Reset when it is added, the inspector's values, then OnEnter in its FSM.
    static T Enter<T>(T action, GameObject owner, System.Action<T> inspector = null) where T : FsmStateAction
    {
        // Reset comes first so its defaults do not overwrite the inspector values applied next.
        // The Fsm is bound before OnEnter, because OnEnter fires its events through it.
        action.Reset();
        inspector?.Invoke(action);
        action.Fsm = World.Fsm(owner).Fsm;
        action.OnEnter();
        return action;
    }

    /// <summary>
    /// Without an object, the default option refers to the FSM's owner. With an object,
    /// SpecifyGameObject points at that object instead.
    /// </summary>
    static FsmOwnerDefault Own(GameObject go = null) => go == null ? new FsmOwnerDefault()
        : new FsmOwnerDefault { OwnerOption = OwnerDefaultOption.SpecifyGameObject, GameObject = go };

    [Fact]
    public void BratenorActionsFireIsCorrectOnlyForTheOwnersName()
    {
        GameObject key = World.Obj("key");
        FsmString[] names = { "coin", "key", "key" };
        // The names list contains "key", so only an owner named key fires isCorrect; an owner
        // named coat fires nothing.
        Assert.Equal(new[] { "isCorrect" }, Enter(new BratenorHideObject(), key, a => { a.fsmObject = Own(); a.name = names; }).Fsm.firedEvents);
        Assert.Empty(Enter(new BratenorHideObject(), World.Obj("coat"), a => { a.fsmObject = Own(); a.name = names; }).Fsm.firedEvents);
        // Pointing fsmObject at the first key object from another owner named key fires nothing
        // here.
        Assert.Empty(Enter(new BratenorHideObject(), World.Obj("key"), a => { a.fsmObject = Own(key); a.name = names; }).Fsm.firedEvents);

        // BratenorShowObject compares its owner's name with the static Fsm.EventData.StringData
        // instead of a list.
        Fsm.EventData.StringData = "key";
        Assert.Equal(new[] { "isCorrect" }, Enter(new BratenorShowObject(), World.Obj("key"), a => a.fsmObject = Own()).Fsm.firedEvents);
        Fsm.EventData.StringData = "coin";
        Assert.Empty(Enter(new BratenorShowObject(), World.Obj("key"), a => a.fsmObject = Own()).Fsm.firedEvents);
    }

    [Fact]
    public void SendMultipleEventsWithDataSendsOneInTurnOrAll()
    {
        PlayMakerFSM a = World.Fsm(World.Obj("a")), b = World.Fsm(World.Obj("b"));
        DataEvent To(PlayMakerFSM fsm, string data, string ev) => new DataEvent
        {
            target = new FsmEventTarget { target = FsmEventTarget.EventTarget.GameObject, gameObject = Own(fsm.gameObject) },
            data = data, sendEvent = new FsmEvent(ev)
        };
        DataEvent[] events = { To(a, "red", "show"), To(b, "blue", "hide") };
        GameObject owner = World.Obj("sender");
        SendMultipleEventsWithData single = Enter(new SendMultipleEventsWithData(), owner, x => x.events = events);
        // Without sendAll, one OnEnter sends only the first entry (show, with data red), then
        // fires next and leaves the action unfinished.
        Assert.Equal(new[] { "show", "next" }, single.Fsm.firedEvents);
        Assert.Equal("red", single.Fsm.firedEventData[0]);
        Assert.False(single.Finished);
        // The second OnEnter moves on to b's hide, so blue is left in the shared event data.
        single.OnEnter();
        Assert.Equal(new[] { "show" }, a.sentEvents);
        Assert.Equal(new[] { "hide" }, b.sentEvents);
        Assert.Equal("blue", Fsm.EventData.StringData);

        // With sendAll, both entries go out in array order in one OnEnter, and the action
        // finishes. a now holds one show from each action.
        SendMultipleEventsWithData all = Enter(new SendMultipleEventsWithData(), World.Obj("all"), x => { x.events = events; x.sendAll = true; });
        Assert.Equal(new[] { "show", "hide" }, all.Fsm.firedEvents);
        Assert.Equal(new[] { "red", "blue" }, all.Fsm.firedEventData);
        Assert.Equal(new[] { "show", "show" }, a.sentEvents);
        Assert.True(all.Finished);
    }

    [Fact]
    public void SetCollidersSwitchesTheRootAndChildrenWhenRecursive()
    {
        GameObject door = World.Box("door", 0, 0);
        GameObject handle = World.Box("handle", 0, 0, 1, 1, door.transform);
        // With the defaults, the owner's colliders are turned off and the child handle's too,
        // which shows the defaults are off and recursive.
        Enter(new SetColliders(), door, a => a.gameObject = Own());
        Assert.False(door.GetComponent<Collider2D>().enabled);
        Assert.False(handle.GetComponent<Collider2D>().enabled);
        // Switching on without recursion enables the door only; the handle stays off.
        Enter(new SetColliders(), World.Obj("switch"), a => { a.gameObject = Own(door); a.collidersOn = true; a.recursive = false; });
        Assert.True(door.GetComponent<Collider2D>().enabled);
        Assert.False(handle.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void CheckPlatformFiresItsEventOnlyOnThatPlatform()
    {
        foreach (RuntimePlatform p in new[] { RuntimePlatform.IPhonePlayer, RuntimePlatform.Android })
        {
            Application.platform = p;
            CheckPlatform check = Enter(new CheckPlatform(), World.Obj("input"), a => { a.platform = RuntimePlatform.IPhonePlayer; a.platformEvent = new FsmEvent("touch"); });
            // touch is fired only when the running platform is IPhonePlayer, but the action
            // finishes on both platforms.
            Assert.Equal(p == RuntimePlatform.IPhonePlayer ? new[] { "touch" } : new string[0], check.Fsm.firedEvents);
            Assert.True(check.Finished);
        }
    }

    [Fact]
    public void LocalizeToTopBarSendsTheTextAndSaveMotesStoresTheCount()
    {
        PlayMakerFSM bar = World.Fsm(World.Obj("Top Black Bar"));
        I2.Loc.LocalizationManager.CurrentLanguage = "German";
        LocalizeToTopBar l = Enter(new LocalizeToTopBar(), World.Obj("note"), a => a.localizationKey = "BUYHINT_BUY");
        // The text goes to the FSM on the object named Top Black Bar as Generic Text. The German
        // value for BUYHINT_BUY is read back from SetEventProperties under the empty key.
        Assert.Equal(new[] { "Generic Text" }, bar.sentEvents);
        Assert.Equal("KAUFEN", SetEventProperties.properties[string.Empty]);
        Assert.True(l.Finished);

        // SaveMotes copies the global FSM int numMotes into PlayerPrefs under
        // Constants.numberOfMotes.
        FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value = 42;
        Enter(new SaveMotes(), World.Obj("menu"));
        Assert.Equal(42, PlayerPrefs.GetInt(Constants.numberOfMotes));
    }
}
