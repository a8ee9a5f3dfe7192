/*
 * Adds an EscapeMainCamera to a fresh world's camera. One test checks the debug key component,
 * which moves between rooms and sets the global selectedItem. The other runs the two PlayMaker
 * actions that set and read the camera's modal flag, directly through OnEnter, with events
 * recorded on a bare Fsm.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

// The main camera's rooms and modal flag: the debug shortcut keys and the modal PlayMaker actions.
public class CameraTests
{
    readonly EscapeMainCamera cam;

    public CameraTests()
    {
        cam = World.New().gameObject.AddComponent<EscapeMainCamera>();
    }

    [Fact]
    public void ShortcutKeysFocusRoomsAndSelectItems()
    {
        cam.rooms = new[] { World.Obj("Hall", 0, 0), World.Obj("Lab", 20, 5) };
        cam.currentRoom = cam.rooms[0];
        // The debug keys find the camera through this global FSM variable.
        FsmVariables.GlobalVariables.GetFsmGameObject("main Camera").Value = cam.gameObject;
        World.Obj("Debug").AddComponent<DebugShortcutKeys>();
        Host.PressKey(KeyCode.F2); // the first frame only finds the camera
        Assert.Equal("Hall", cam.currentRoom.name);

        Host.PressKey(KeyCode.F2);
        Assert.Equal("Lab", cam.currentRoom.name);
        // Focusing a room moves the camera to the room's x and y, with z at -10.
        Assert.Equal(new Vector3(20, 5, -10), cam.transform.position);

        FsmInt item = FsmVariables.GlobalVariables.GetFsmInt("selectedItem");
        Host.PressKey(KeyCode.Alpha3);
        Assert.Equal(3, item.Value);
        // Alpha0 selects item 10 and Equals selects item 12.
        Host.PressKey(KeyCode.Alpha0);
        Assert.Equal(10, item.Value);
        Host.PressKey(KeyCode.Equals);
        Assert.Equal(12, item.Value);
    }

    [Fact]
    public void ModalFlagIsSetAndChecked()
    {
        Fsm fsm = new Fsm();
        var check = new CheckUIModal { Fsm = fsm, isShowingModalEvent = new FsmEvent("modal"), isNotShowingModalEvent = new FsmEvent("free") };
        // Before any set, the flag reads false, so the first event is "free"; then true gives
        // "modal" and false gives "free".
        check.OnEnter();
        new SetModalBool { boolToSet = true }.OnEnter();
        Assert.True(cam.isShowingModal);
        check.OnEnter();
        new SetModalBool { boolToSet = false }.OnEnter();
        check.OnEnter();
        Assert.Equal(new[] { "free", "modal", "free" }, fsm.firedEvents);
        // The check action reports finished right after OnEnter.
        Assert.True(check.Finished);
    }
}
