/*
 * Checks a liquid-pouring puzzle: tapping one flask and then another pours between them, and the
 * tilt is waited out. In normal mode, exact amounts of three colours must reach the target, and
 * the puzzle refuses mixed colours and pours of a source into the disposer. In coffee mode, a
 * flask holding six units wins. Build creates the manager and then its flasks, which are laid out
 * left to right through the shared x. Messages go to the top bar, and their text is read back from
 * SetEventProperties.
 */
using System.Collections.Generic;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;
using Type = LiquidFlaskPiece.FlaskType;
using Liquid = LiquidFlaskPiece.LiquidColor;

public class LiquidPouringTests
{
    readonly Dictionary<string, LiquidFlaskPiece> flasks = new Dictionary<string, LiquidFlaskPiece>();
    readonly PlayMakerFSM topBar;
    LiquidPuzzleManager lp;
    /// <summary>
    /// Each flask adds 1.5 before it is placed, so the first sits at -4.5 and the fourth at 0.
    /// </summary>
    float x = -6;

    public LiquidPouringTests()
    {
        World.New();
        topBar = World.Fsm(World.Obj("Top Black Bar"));
    }

    // The manager with its flasks in a row, 1.5 apart. Normal mode: three sources, vials of 5 and 3, the
    // disposer and the target (blue 5, green 3, red 1). Coffee mode: vials of 8 (full), 5 and 3.
    void Build(bool coffee)
    {
        GameObject m = World.Obj("liquid");
        World.Fsm(m);
        lp = m.AddComponent<LiquidPuzzleManager>();
        lp.isCoffeePuzzle = coffee;
        if (coffee)
        {
            lp.flask1 = Flask("A", Type.Vial, 8, 8);
            Flask("B", Type.Vial, 5);
            Flask("C", Type.Vial, 3);
        }
        else
        {
            foreach (Liquid c in new[] { Liquid.Red, Liquid.Blue, Liquid.Green }) Flask(c.ToString(), Type.Source).liquidColor = c;
            lp.flask1 = Flask("A", Type.Vial, 5);
            Flask("B", Type.Vial, 3);
            Flask("disposer", Type.Disposer);
            lp.targetFlask = Flask("target", Type.Target);
            lp.targetFlaskFilled3 = new Sprite("filled");
            lp.redCheck = World.Fsm(World.Obj("red")).gameObject;
            lp.greenCheck = World.Fsm(World.Obj("green")).gameObject;
            lp.blueCheck = World.Fsm(World.Obj("blue")).gameObject;
        }
        Host.Step();
    }

    LiquidFlaskPiece Flask(string name, Type type, int max = 0, int units = 0)
    {
        LiquidFlaskPiece f = World.Box(name, x += 1.5f, 0, 1, 2, lp.transform).AddComponent<LiquidFlaskPiece>();
        f.flaskType = type;
        f.maxUnits = max;
        f.units = units;
        f.manager = lp;
        f.liquidSprite = f.gameObject.AddComponent<SpriteRenderer>();
        // Sprites are indexed by unit count, 0 to max, hence max + 1 entries.
        f.unitSprites = new Sprite[max + 1];
        return flasks[name] = f;
    }

    // Taps one flask, then the other, and waits for the pour's tilt to end.
    void Pour(string from, string to)
    {
        Host.Tap(flasks[from].transform.position);
        Host.Tap(flasks[to].transform.position);
        Host.Run(0.6f);
    }

    /// <summary>
    /// This reads the text last stored under the empty key, which is the most recent top-bar
    /// message.
    /// </summary>
    static string Said() => (string)SetEventProperties.properties[""];

    [Fact]
    public void ExactAmountsOfTheThreeColoursFillTheTarget()
    {
        Build(false);
        // Blue 5 goes through A and green 3 through B. Red 1 is made by filling B (3), emptying it
        // into A (3), refilling B and pouring into A, which has room for only 2, so B keeps 1.
        Pour("Blue", "A"); Pour("A", "target");
        Pour("Green", "B"); Pour("B", "target");
        Pour("Red", "B"); Pour("B", "A"); Pour("Red", "B"); Pour("B", "A");
        Assert.Equal(1, flasks["B"].units);
        Pour("B", "target");
        Assert.Equal(new[] { "won" }, World.Fsm(lp.gameObject).sentEvents);
        foreach (GameObject check in new[] { lp.redCheck, lp.greenCheck, lp.blueCheck })
            Assert.Equal(new[] { "activate" }, World.Fsm(check).sentEvents);
        Assert.Equal("filled", flasks["target"].GetComponent<SpriteRenderer>().sprite.name);
        // A is the fourth flask, so its home is x 0; after pouring it is back there.
        Assert.Equal(Vector3.zero, flasks["A"].transform.position);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void WrongAmountsMixedColoursAndTheDisposer()
    {
        Build(false);
        Pour("Blue", "B");
        // Three blue units against the target's five are refused with a message.
        Pour("B", "target");
        Assert.Equal("Not quite right, try again.", Said());
        Pour("Red", "B");
        // Red into B, which holds blue, is refused, and B keeps 3 blue.
        Assert.Contains("would mix", Said());
        Assert.Equal((3, Liquid.Blue), (flasks["B"].units, flasks["B"].liquidColor));
        // A refused pour keeps the selection: a second tap lets it go.
        Host.Tap(flasks["Red"].transform.position);
        // B's three blue units fit in A's capacity of 5, so B empties.
        Pour("B", "A");
        Assert.Equal((3, 0, Liquid.Blue), (flasks["A"].units, flasks["B"].units, flasks["A"].liquidColor));
        Pour("A", "disposer");
        Assert.Equal(("You pour the liquid away.", 0), (Said(), flasks["A"].units));
        Pour("Green", "disposer");
        Assert.StartsWith("Better not", Said());
        // The four messages are: the wrong amount, the mix, the pour-away and the refused source.
        Assert.Equal(4, topBar.sentEvents.Count);
        Assert.Empty(World.Fsm(lp.gameObject).sentEvents);
    }

    [Fact]
    public void CoffeeModeWinsWhenAFlaskHoldsSix()
    {
        Build(true);
        // A (8) fills B (5), leaving A 3. B fills C (3), leaving B 2. C empties into A, giving 6,
        // 2, 0.
        Pour("A", "B");
        Pour("B", "C");
        Assert.Empty(World.Fsm(lp.gameObject).sentEvents);
        Pour("C", "A");
        Assert.Equal((6, 2, 0), (flasks["A"].units, flasks["B"].units, flasks["C"].units));
        Assert.Equal(new[] { "won" }, World.Fsm(lp.gameObject).sentEvents);
    }
}
