/*
 * Three separate checks in a fresh world. A ScrollList fills its content from a cell prefab. A
 * CollectableItemHelper copies its inspector fields into FSM variables after a frame.
 * SpriteWorldBounds works out a sprite's edges from its world extents.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemTests
{
    public ItemTests()
    {
        World.New();
    }

    [Fact]
    public void ScrollListMakesTenLabelledCellsAndRemakesThem()
    {
        GameObject prefab = Host.NewPrefab("Cell");
        ScrollCell cell = prefab.AddComponent<ScrollCell>();
        cell.Title = prefab.AddComponent<Text>();
        ScrollList list = World.Obj("List").AddComponent<ScrollList>();
        list.cellPrefab = cell;
        // The content sits in a canvas scaled to the screen.
        GameObject canvas = World.Obj("Canvas");
        list.content = World.Obj("Content", 0, 0, canvas.transform).transform;
        canvas.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        // Even after two calls and a frame, the content must hold exactly ten cells, numbered 0 to
        // 9.
        list.OnCreateList();
        list.OnCreateList();
        Host.Step();
        Assert.Equal(10, list.content.childCount);
        Assert.Equal("Cell: 0", list.content.GetChild(0).GetComponent<ScrollCell>().Title.text);
        Assert.Equal("Cell: 9", list.content.GetChild(9).GetComponent<ScrollCell>().Title.text);
        // Cells keep a local scale of 1, even though the canvas above them is at 0.5.
        Assert.Equal(Vector3.one, list.content.GetChild(0).localScale);
        // The label is written on the instances; the prefab's own title stays empty.
        Assert.Equal("", cell.Title.text);
    }

    [Fact]
    public void CollectableItemHandsItsInspectorValuesToItsFsm()
    {
        GameObject key = World.Obj("Key");
        GameObject go = World.Obj("Collectable");
        PlayMakerFSM fsm = World.Fsm(go);
        CollectableItemHelper c = go.AddComponent<CollectableItemHelper>();
        c.InventoryToUnlock = key;
        c.majorHintId = 1;
        c.minorHintId = 2;
        // One frame is stepped before the FSM variables are read.
        Host.Step();
        Assert.Same(key, fsm.FsmVariables.GetFsmGameObject("InventoryItemToUnlock").Value);
        Assert.Equal(1, fsm.FsmVariables.GetFsmInt("majorHintId").Value);
        Assert.Equal(2, fsm.FsmVariables.GetFsmInt("minorHintId").Value);
    }

    [Fact]
    public void SpriteWorldBoundsAreThePositionPlusOrMinusTheExtents()
    {
        GameObject go = World.Obj("Piece", 2, 3);
        go.transform.localScale = new Vector3(2, 1, 1);
        // With Sprite.Create's default 100 pixels per unit, the 100x200 texture is 1x2 units.
        // Scale (2, 1) makes it 2x2, so the extents are 1 and the edges lie at 2 ± 1 and 3 ± 1.
        go.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(100, 200), new Rect(0, 0, 100, 200), Vector2.zero);
        SpriteWorldBounds b = SpriteWorldBounds.GetWorldBounds(go.AddComponent<JigsawPuzzlePiece>());
        // the pivot at the corner does not shift the edges
        Assert.Equal((1f, 3f, 4f, 2f), (b.leftBounds, b.rightBounds, b.topBounds, b.downBounds));
    }
}
