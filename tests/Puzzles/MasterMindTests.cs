/*
 * Plays the code-breaking puzzle by tapping an eight-key keypad and reads the three result counts
 * of each guess box. The constructor wires the controller to sprites, three four-slot boxes, a
 * hidden lost screen and the keypad. After one frame it copies the controller's generated
 * password, so the tests can build guesses from the real code. Guess taps the symbol keys and then
 * Enter. Result joins a box's three result texts. The assertions show them as exact matches,
 * misplaced symbols and absent symbols.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using Key = MasterMindPassword;

public class MasterMindTests
{
    readonly MasterMindController mm;
    readonly MasterMindLostScreen lost;
    readonly PlayMakerFSM room;
    readonly Key[] code;

    // Three guess boxes, the lost screen (hidden), and a keypad at y = -4: keys A..F, then Del, then Enter.
    public MasterMindTests()
    {
        World.New();
        mm = World.Obj("MasterMind").AddComponent<MasterMindController>();
        mm.passwordCharacters = Sprites("s", 6);
        mm.passwordCharactersInRed = Sprites("red", 6);
        // The same FSM is kept as room so the tests can read the won event it receives.
        mm.sendWonEvent = room = World.Fsm(World.Obj("room"));
        mm.inputBoxes = new MasterMindOutputBox[3];
        for (int i = 0; i < 3; i++)
        {
            MasterMindOutputBox box = mm.inputBoxes[i] = World.Obj("box" + i).AddComponent<MasterMindOutputBox>();
            box.outputOptions = Renderers(4);
            box.outputResult = Enumerable.Range(0, 3).Select(_ => World.Obj("result").AddComponent<TextMeshPro>()).ToArray();
        }
        mm.lostScreen = lost = World.Obj("lost").AddComponent<MasterMindLostScreen>();
        lost.Password = Renderers(4);
        lost.gameObject.SetActive(false);
        for (int k = 0; k < 8; k++)
        {
            MasterMindInputButton button = World.Box("key" + k, k - 4, -4, 0.8f, 0.8f).AddComponent<MasterMindInputButton>();
            button.manager = mm;
            // Key values are capped at 6, so Del and Enter carry the same key value and differ
            // only by type.
            button.key = (Key)System.Math.Min(k, 6);
            button.type = k < 6 ? MasterMindKeyType.Password : k == 6 ? MasterMindKeyType.Del : MasterMindKeyType.Enter;
        }
        Host.Step();
        code = mm.password.ToArray();
    }

    static Sprite[] Sprites(string name, int n) => Enumerable.Range(0, n).Select(i => new Sprite(name + i)).ToArray();

    static SpriteRenderer[] Renderers(int n) => Enumerable.Range(0, n).Select(_ => World.Obj("slot").AddComponent<SpriteRenderer>()).ToArray();

    /// <summary>
    /// Key k sits at x = k - 4, so Tap(6) presses Del and Tap(7) presses Enter.
    /// </summary>
    static void Tap(int key) => Host.Tap(new Vector2(key - 4, -4));

    static void Guess(params Key[] keys)
    {
        foreach (Key k in keys) Tap((int)k);
        Tap(7);
    }

    string Result(int box) => string.Join(",", mm.inputBoxes[box].outputResult.Select(t => t.text));

    [Fact]
    public void TheHiddenCodeWinsAndLocksTheKeypad()
    {
        // Swapping the first two symbols gives 2 exact, 2 misplaced, 0 absent.
        Guess(code[1], code[0], code[2], code[3]);
        Assert.Equal("2,2,0", Result(0));
        Assert.Empty(room.sentEvents);
        Guess(code);
        Assert.Equal("4,0,0", Result(1));
        Assert.Equal(new[] { "won" }, room.sentEvents);
        // The last symbol of the winning guess is shown with its red sprite.
        Assert.Equal(mm.passwordCharactersInRed[(int)code[3]], mm.inputBoxes[1].outputOptions[3].sprite);
        // After a win Del removes nothing and the controller stays on box 1.
        Tap(6);
        Assert.Equal(4, mm.inputBoxes[1].count);
        Assert.Equal(1, mm.currentBox);
    }

    [Fact]
    public void GuessesAreScoredAndTheLastBoxLosesThenResets()
    {
        // The six symbols minus the code's symbols, used as guaranteed misses; the guesses use
        // absent[0] and absent[1].
        Key[] absent = Enumerable.Range(0, 6).Select(i => (Key)i).Except(code).ToArray();
        MasterMindOutputBox first = mm.inputBoxes[0];
        // A repeated symbol is refused, Enter scores only a full guess, Del takes back the last symbol.
        Tap((int)code[0]); Tap((int)code[0]); Tap(7);
        Assert.Equal(1, first.count);
        Assert.Equal(",,", Result(0));
        Tap(6);
        Assert.Equal(new[] { Key.NULL, Key.NULL }, first.EnteredPassword.Take(2));

        // code[0] in place is exact, code[2] in slot 1 is misplaced, and the two misses are
        // absent: "1,1,2".
        Guess(code[0], code[2], absent[0], absent[1]);
        Assert.Equal("1,1,2", Result(0));
        Guess(code[3], code[2], code[1], code[0]);
        Assert.Equal("0,4,0", Result(1));
        Assert.False(lost.gameObject.activeSelf);
        // Filling the third box without a win shows the lost screen with the code drawn in red
        // sprites.
        Guess(absent[0], absent[1], code[0], code[1]);
        Assert.Equal("0,2,2", Result(2));

        Assert.True(lost.gameObject.activeSelf);
        Assert.Equal(code.Select(k => mm.passwordCharactersInRed[(int)k]), lost.Password.Select(r => r.sprite));
        Tap(6);
        Assert.Empty(Host.exceptions);
        Assert.Empty(room.sentEvents);

        // Within 2.1 seconds the lost screen hides, play returns to box 0, the last box is
        // cleared, and the first box takes input again.
        Host.Run(2.1f);
        Assert.False(lost.gameObject.activeSelf);
        Assert.Equal(0, mm.currentBox);
        Assert.Equal(",,", Result(2));
        Tap(0);
        Assert.Equal(1, first.count);
    }
}
