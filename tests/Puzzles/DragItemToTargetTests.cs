/*
 * Checks a draggable item against a 2x2 target. A drop on the target sends "activate" to the
 * target and, by default, destroys the item. A miss sends "Generic Text" to the top bar and
 * returns the item to its start and its sorting layer. The constructor wires the item's target,
 * message key and layer switch, then steps once so the components start.
 */
using UnityEngine;
using Xunit;

public class DragItemToTargetTests
{
    readonly DragItemToTarget item;
    readonly PlayMakerFSM target, topBar;

    // An item at (-3, 0) on sorting layer "Items", a 2x2 target at (3, 0).
    public DragItemToTargetTests()
    {
        World.New();
        topBar = World.Fsm(World.Obj("Top Black Bar"));
        target = World.Fsm(World.Box("target", 3, 0, 2, 2));
        GameObject go = World.Box("item", -3, 0);
        go.AddComponent<SpriteRenderer>().sortingLayerName = "Items";
        item = go.AddComponent<DragItemToTarget>();
        item.target = target.gameObject;
        item.localizationKey = "WRONG_PLACE";
        item.moveToDefaultSortingLayerIfDragging = true;
        Host.Step();
    }

    [Fact]
    public void TheItemDroppedOnTheTargetActivatesItAndGoes()
    {
        // Press, move and release each get their own frame, so the layer switch can be checked in
        // the middle of the drag.
        Host.Press(new Vector2(-3, 0));
        Host.Step();
        Host.Move(new Vector2(3, 0.5f));
        Host.Step();
        Assert.Equal("Default", item.GetComponent<SpriteRenderer>().sortingLayerName);
        Host.Release();
        Host.Step();
        Assert.Equal(new[] { "activate" }, target.sentEvents);
        // Unity's overloaded == reports a destroyed object as null, which shows the item was
        // removed.
        Assert.True(item == null);
        Assert.Empty(topBar.sentEvents);
    }

    [Fact]
    public void AMissGoesBackAndAKeptItemSendsItsEvent()
    {
        // (0, 3) lies outside the target, which spans x 2 to 4 and y -1 to 1.
        Host.Drag(new Vector2(-3, 0), new Vector2(0, 3));
        Assert.Equal(new[] { "Generic Text" }, topBar.sentEvents);
        Assert.Equal(new Vector3(-3, 0, 0), item.transform.position);
        Assert.Equal("Items", item.GetComponent<SpriteRenderer>().sortingLayerName);
        Assert.Empty(target.sentEvents);

        // The drop is judged where the item is, not under the finger: grabbed by its left edge, it lands on the target.
        item.destroyAfterSuccess = false;
        item.playmakerEventIfSuccess = "placed";
        PlayMakerFSM own = World.Fsm(item.gameObject);
        // The grab is 0.4 left of the item's centre, so the item's centre ends at 2.1, inside the
        // target. The finger itself ends at 1.7, which is outside.
        Host.Drag(new Vector2(-3.4f, 0), new Vector2(1.7f, 0));
        Assert.Equal(new[] { "activate" }, target.sentEvents);
        Assert.Equal(new[] { "placed" }, own.sentEvents);
        // With destroyAfterSuccess off, the item returns to its start even after a success.
        Assert.Equal(new Vector3(-3, 0, 0), item.transform.position);
        // Only the miss in the first part of the test reached the top bar.
        Assert.Single(topBar.sentEvents);
    }
}
