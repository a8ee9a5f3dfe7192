/*
 * Checks a two-column matching puzzle. A selected piece is underlined; a left piece and a right
 * piece with the same pieceID match, which ticks them, disables their colliders and lights the
 * next progress indicator. A wrong pair only flashes the underline for a short time. The manager's
 * FSM gets "won" when every progress indicator is lit; here there are two.
 */
using UnityEngine;
using Xunit;

public class HandwritingTests
{
    readonly GameObject manager;
    readonly HandwritingPuzzlePiece[] pieces = new HandwritingPuzzlePiece[5];
    readonly GameObject[] progress = new GameObject[2];

    // Left column: ids 1, 2; right column: ids 2, 1 and a piece that is always correct.
    public HandwritingTests()
    {
        World.New();
        manager = World.Obj("HandwritingManager");
        World.Fsm(manager);
        HandwritingPuzzleManager hm = manager.AddComponent<HandwritingPuzzleManager>();
        for (int i = 0; i < 2; i++) (progress[i] = World.Obj("progress" + i)).SetActive(false);
        hm.progressIndicators = progress;
        // Piece 0 (id 1) pairs with piece 3, and piece 1 (id 2) pairs with piece 2. Piece 4 has id
        // 0 and is set as always correct.
        int[] ids = { 1, 2, 2, 1, 0 };
        for (int i = 0; i < 5; i++)
        {
            bool left = i < 2;
            // Right-column pieces take i % 3, so pieces 2, 3 and 4 sit at y -1, 2 and 0.5; the
            // left pieces sit at y 2 and 0.5.
            GameObject go = World.Box("piece" + i, left ? -3 : 3, 2 - 1.5f * (i % 3), 1, 1, manager.transform);
            HandwritingPuzzlePiece p = pieces[i] = go.AddComponent<HandwritingPuzzlePiece>();
            p.pieceID = ids[i];
            p.leftColumn = left;
            p.alwaysCorrect = i == 4;
            p.manager = hm;
            (p.correctMatchIndicator = World.Obj("tick", 0, 0, go.transform)).SetActive(false);
            (p.underline = World.Obj("underline", 0, 0, go.transform)).SetActive(false);
        }
        Host.Step();
    }

    void Tap(params int[] which)
    {
        foreach (int i in which) Host.Tap(pieces[i].transform.position);
    }

    [Fact]
    public void MatchingEveryPairWins()
    {
        // A left piece then a right piece with equal ids makes a match.
        Tap(0, 3);
        Assert.True(pieces[3].correctMatchIndicator.activeSelf);
        Assert.False(pieces[0].GetComponent<Collider2D>().enabled);
        Assert.True(progress[0].activeSelf);
        Assert.Empty(World.Fsm(manager).sentEvents);
        // Right then left also matches, and the second pair lights the last indicator and wins
        // without piece 4.
        Tap(2, 1);
        Assert.True(progress[1].activeSelf);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        // The underline is cleared within 0.6 s of the match.
        Host.Run(0.6f);
        Assert.False(pieces[1].underline.activeSelf);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void SameColumnMovesTheSelectionAndAWrongPairOnlyFlashes()
    {
        // A second tap in the same column moves the underline from piece 0 to piece 1.
        Tap(0, 1);
        Assert.False(pieces[0].underlineVisible);
        Assert.True(pieces[1].underlineVisible);
        // Piece 1 (id 2) against piece 3 (id 1) is wrong: both underlines show and are cleared
        // within 0.6 s.
        Tap(3);
        Assert.True(pieces[3].underline.activeSelf);
        Host.Run(0.6f);
        Assert.False(pieces[1].underline.activeSelf || pieces[3].underline.activeSelf);
        // The test expects no match from piece 0 followed by the always-correct piece 4, and two
        // more taps on piece 0 leave it unselected.
        Tap(0, 4, 0, 0);
        Assert.False(pieces[0].underlineVisible);
        Assert.False(pieces[0].matched || pieces[3].matched || pieces[4].matched);
        Assert.False(progress[0].activeSelf);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
