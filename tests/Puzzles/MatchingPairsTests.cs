/*
 * Taps cards of a matching-pairs puzzle and checks selection scaling, how matched pairs resolve
 * and when "won" is sent. The constructor places five cards at x = -4, -2, 0, 2 and 4 with ids 1,
 * 2, 1, 2 and 9. It runs no frame, so each test can first remove a card or switch to fade mode and
 * then call Host.Step itself. Tap presses each listed card in turn and then runs 1.1 seconds of
 * frames.
 */
using UnityEngine;
using Xunit;

public class MatchingPairsTests
{
    readonly GameObject manager;
    readonly MatchingPuzzleManager mm;
    readonly GameObject[] cards = new GameObject[5];

    // Two pairs (ids 1 and 2) and an odd card out (id 9): 5 / 2 = 2 matches win.
    public MatchingPairsTests()
    {
        World.New();
        manager = World.Obj("MatchingManager");
        World.Fsm(manager);
        mm = manager.AddComponent<MatchingPuzzleManager>();
        int[] ids = { 1, 2, 1, 2, 9 };
        for (int i = 0; i < 5; i++)
        {
            cards[i] = World.Box("card" + i, 2 * i - 4, 0, 1, 1, manager.transform);
            cards[i].AddComponent<SpriteRenderer>();
            MatchingPuzzlePiece p = cards[i].AddComponent<MatchingPuzzlePiece>();
            p.pieceID = ids[i];
            p.manager = mm;
        }
    }

    void Tap(params int[] which)
    {
        foreach (int i in which) Host.Tap(cards[i].transform.position);
        Host.Run(1.1f);
    }

    [Fact]
    public void MatchedPairsMeetInTheMiddleVanishAndWin()
    {
        // Without the odd card out: two pairs, and both are needed.
        Object.DestroyImmediate(cards[4]);
        Host.Step();
        Tap(0, 2);
        // Card 0 at x = -4 and card 2 at x = 0 meet at the midpoint, x = -2.
        Assert.Equal(new Vector3(-2, 0, 0), cards[0].transform.position);
        // Of the matched pair, card 2 is hidden and card 0 loses its collider.
        Assert.False(cards[2].GetComponent<Renderer>().enabled);
        Assert.False(cards[0].GetComponent<Collider2D>().enabled);
        Assert.Empty(World.Fsm(manager).sentEvents);
        Tap(1, 3);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void TwoMatchesMadeBeforeTheFirstMoveEndsHideBothPairs()
    {
        Host.Step();
        // All four taps happen before any time passes, yet both pairs still resolve.
        Tap(0, 2, 1, 3);
        for (int i = 0; i < 4; i++) Assert.False(cards[i].GetComponent<Renderer>().enabled);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
    }

    [Fact]
    public void InFadeModeMatchedPairsFadeAndWin()
    {
        // Set before the first frame, so the manager starts in fade mode.
        mm.fadeOutInsteadOfMatching = true;
        Host.Step();
        // A faded pair takes no more taps, so tapping it again is no second match.
        Tap(0, 2);
        // Tapping the faded pair again does not send "won" with only one match.
        Tap(0, 2);
        Assert.Empty(World.Fsm(manager).sentEvents);
        Tap(1, 3);
        // In fade mode the matched cards stay where they were and drop to 0.3 alpha.
        Assert.Equal(0.3f, cards[2].GetComponent<SpriteRenderer>().color.a, 3);
        Assert.Equal(new Vector3(-4, 0, 0), cards[0].transform.position);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
    }

    [Fact]
    public void AWrongCardBecomesTheSelectionAndASecondTapDeselects()
    {
        Host.Step();
        Tap(0);
        // A selected card is scaled to 1.1 in x and y.
        Assert.Equal(new Vector3(1.1f, 1.1f, 1), cards[0].transform.localScale);
        Tap(1);
        Assert.Equal(Vector3.one, cards[0].transform.localScale);
        Assert.Equal(new Vector3(1.1f, 1.1f, 1), cards[1].transform.localScale);
        // Card 1 is tapped again to deselect, then card 0 and the odd card 9 are tapped; ids 1 and
        // 9 differ, so card 0 stays visible.
        Tap(1, 0, 4);
        Assert.Equal(Vector3.one, cards[1].transform.localScale);
        Assert.True(cards[0].GetComponent<Renderer>().enabled);
        Assert.Empty(World.Fsm(manager).sentEvents);
    }
}
