/*
 * Each test builds its own small puzzle in a fresh world and plays it with taps or by moving
 * objects frame by frame. Each manager gets an FSM on its object, and the list of events sent
 * through it shows whether "won" fired. The tests check the state of each piece through its
 * renderer: the sprite shown, or whether it is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Cycling images, the DDR note destroyer, the decryption grid and the toggles.
public class SmallPuzzleTests
{
    public SmallPuzzleTests() => World.New();

    // A tappable child piece at (x, 0), with a renderer.
    static T Piece<T>(GameObject parent, string name, float x) where T : Component
    {
        GameObject go = World.Box(name, x, 0, 1, 1, parent.transform);
        go.AddComponent<SpriteRenderer>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The event names the object's FSM has sent so far.
    /// </summary>
    static List<string> Events(GameObject go) => World.Fsm(go).sentEvents;

    [Fact]
    public void TapsToTheRightImagesWinAndResetRestoresThem()
    {
        GameObject go = World.Obj("Manager");
        World.Fsm(go);
        CycleThroughImagesManager manager = go.AddComponent<CycleThroughImagesManager>();
        Sprite[] sprites = { new Sprite("a"), new Sprite("b"), new Sprite("c") };
        CycleThroughImages[] pieces = new CycleThroughImages[2];
        for (int i = 0; i < 2; i++)
        {
            pieces[i] = Piece<CycleThroughImages>(go, "piece" + i, 2 * i);
            pieces[i].GetComponent<SpriteRenderer>().sprite = sprites[0];
            pieces[i].allSprites = sprites;
            // Piece 0 needs sprite 1 ("b") and piece 1 needs sprite 2 ("c"); both start on "a".
            pieces[i].correctSprite = i + 1;
            pieces[i].manager = manager;
        }
        Host.Step();
        // One tap each moves both to "b": piece 0 is correct, piece 1 not yet, so the count is 1.
        Host.Tap(new Vector2(0, 0));
        Host.Tap(new Vector2(2, 0));
        Assert.Equal(1, manager.numberCorrect);
        Assert.Empty(Events(go));
        // The second tap puts piece 1 on "c"; both are correct and "won" is sent.
        Host.Tap(new Vector2(2, 0));
        Assert.Equal("c", pieces[1].GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(new[] { "won" }, Events(go));

        // The reset clears the count and puts every sprite back to the first, so a later tap goes
        // from "a" to "b".
        manager.ResetPuzzle();
        Assert.Equal(0, manager.numberCorrect);
        Assert.Equal("a", pieces[1].GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(pieces[0].isCorrect());
        Host.Tap(new Vector2(2, 0));
        Assert.Equal("b", pieces[1].GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void NoteThatEntersTheDestroyerIsGone()
    {
        GameObject destroyer = World.Box("Destroyer", 0, -3, 4, 1);
        destroyer.GetComponent<Collider2D>().isTrigger = true;
        destroyer.AddComponent<DDRDestroyer>().manager = World.Obj("DDR").AddComponent<DDRManager>();
        GameObject note = World.Box("note", 0, 3, 0.5f, 0.5f);
        GameObject other = World.Box("other", 3, 3, 0.5f, 0.5f);
        // The note moves down one unit per frame from y = 3 for up to ten frames. It stops once
        // Unity's overloaded == reports it destroyed. The other note at x = 3 stays clear of the
        // trigger, which spans x from -2 to 2.
        for (int i = 0; i < 10 && note != null; i++)
        {
            Host.Step();
            // The check repeats after the step because the destroyer may have removed the note
            // during that frame.
            if (note != null) note.transform.position += Vector3.down;
        }
        Assert.True(note == null);
        Assert.True(other != null);
    }

    [Fact]
    public void DecryptionGridWinsOnExactlyTheRightCells()
    {
        GameObject go = World.Obj("Grid");
        World.Fsm(go);
        DecryptionPuzzleController ctrl = go.AddComponent<DecryptionPuzzleController>();
        // The correct cells sit at x = -3, 1 and 3; cell1, at -1, is the wrong one.
        ctrl.correctCellNames = new List<string> { "cell0", "cell2", "cell3" };
        for (int i = 0; i < 4; i++) Piece<DecryptionPuzzleButton>(go, "cell" + i, 2 * i - 3).manager = ctrl;
        Host.Step();
        // The panel is hidden and shown again: its cells still take taps.
        go.SetActive(false);
        go.SetActive(true);
        // An enabled renderer marks a cell as on; these taps turn on cell0 and cell2.
        Host.Tap(new Vector2(-3, 0));
        Host.Tap(new Vector2(1, 0));
        Assert.True(GameObject.Find("cell2").GetComponent<SpriteRenderer>().enabled);
        Assert.Empty(Events(go));
        // Turning on cell1 and cell3 gives one cell too many, so no win. Turning cell1 off again
        // leaves exactly the list and wins.
        Host.Tap(new Vector2(-1, 0));
        Host.Tap(new Vector2(3, 0));
        Assert.Empty(Events(go));
        Host.Tap(new Vector2(-1, 0));
        Assert.False(GameObject.Find("cell1").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(new[] { "won" }, Events(go));
    }

    [Fact]
    public void TogglesWinOnlyWhenEveryPieceMatches()
    {
        GameObject go = World.Obj("Toggles");
        World.Fsm(go);
        ToggleWithVisualManager manager = go.AddComponent<ToggleWithVisualManager>();
        for (int i = 0; i < 3; i++)
        {
            ToggleWithVisualPiece piece = Piece<ToggleWithVisualPiece>(go, "toggle" + i, 2 * i);
            // Toggle 1 must stay unpressed and the other two pressed.
            piece.shouldBePressed = i != 1;
            piece.manager = manager;
        }
        Host.Step();
        // Tapping all three presses toggle 1 as well, so no win; a second tap releases it and all
        // three match.
        Host.Tap(new Vector2(0, 0));
        Host.Tap(new Vector2(2, 0));
        Host.Tap(new Vector2(4, 0));
        Assert.True(GameObject.Find("toggle1").GetComponent<Renderer>().enabled);
        Assert.Empty(Events(go));
        Host.Tap(new Vector2(2, 0));
        Assert.False(GameObject.Find("toggle1").GetComponent<Renderer>().enabled);
        Assert.Equal(new[] { "won" }, Events(go));
    }
}
