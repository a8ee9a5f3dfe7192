/*
 * Checks a crystal-mixing puzzle through simulated drags: coloured bottles are poured into a
 * beaker, and the beaker is then dropped on a flask. The assertions read the liquid sprite, the
 * flame and background events, and the timed win or explosion. Each test builds a fresh world
 * whose fields are all wired by hand, steps the host once, and sends "IntializePuzzle" before any
 * drag happens.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Col = CrytalMaker.ColorSelection;

public class CrystalMakerTests
{
    /// <summary>
    /// Both drag ends are shared by setup and tests: the beaker is built at BeakerAt, and FlaskAt
    /// is the centre of the 2x2 flask collider, so a drop there lands inside it.
    /// </summary>
    static readonly Vector2 BeakerAt = new Vector2(0, -2), FlaskAt = new Vector2(4, -2);
    readonly CrytalMaker cm;
    readonly BeakerStrips beaker;

    // Bottles red, blue, silver at y = 2 (x from the colour); the beaker (off until the puzzle starts) below; the flask's drop
    // collider to the right. The mix to make: red 2, blue 1, silver 3.
    public CrystalMakerTests()
    {
        World.New();
        cm = World.Obj("CrystalMaker").AddComponent<CrytalMaker>();
        cm._combination = new[] { new CrystalCombination(Col.Red, 2), new CrystalCombination(Col.Blue, 1), new CrystalCombination(Col.Silver, 3) };
        cm.Explosion = World.Obj("explosion");
        cm.Crystal = World.Obj("crystal");
        cm.Background = World.Fsm(World.Obj("background"));
        cm.bunsenFlame = World.Fsm(World.Obj("flame")).gameObject;
        cm.liquidArray = new FadeGameObject[2];
        cm.rightLiquidSprites = new[] { new Sprite("right0"), new Sprite("right1") };
        cm.wrongLiquidSprites = new[] { new Sprite("wrong0"), new Sprite("wrong1") };
        for (int i = 0; i < 2; i++)
        {
            GameObject liquid = World.Obj("liquid" + i);
            liquid.AddComponent<SpriteRenderer>();
            cm.liquidArray[i] = liquid.AddComponent<FadeGameObject>();
        }
        cm._bottleMovementScripts = new[] { Col.Red, Col.Blue, Col.Silver }.Select(c =>
        {
            // A bottle's x is -4 + 2 * (int)c, the same formula Pour uses to find it; for example,
            // a colour whose value is 2 sits at x = 0.
            GameObject bottle = World.Box("bottle" + c, -4 + 2 * (int)c, 2);
            bottle.AddComponent<SpriteRenderer>();
            BottleMovement move = bottle.AddComponent<BottleMovement>();
            move._col = c;
            move.enabled = false;
            return move;
        }).ToArray();
        GameObject b = World.Box("beaker", BeakerAt.x, BeakerAt.y, 1, 1.5f);
        b.SetActive(false);
        beaker = cm._beakerStrips = b.AddComponent<BeakerStrips>();
        beaker.StripsColorSprites = new[] { new Sprite("red"), new Sprite("blue"), new Sprite("silver") };
        // Eight strip renderers are parented to the beaker; the mixes in these tests fill at most
        // six.
        beaker.Strips = Enumerable.Range(0, 8).Select(i => World.Obj("strip" + i, 0, 0, b.transform).AddComponent<SpriteRenderer>()).ToArray();
        b.AddComponent<BeakerMovement>().flask = World.Box("3holeflashCollider", FlaskAt.x, FlaskAt.y, 2, 2).GetComponent<Collider2D>();
        // The beakers array holds an unused empty object first and the live beaker second.
        cm.beakers = new[] { World.Obj("emptyBeaker"), b };
        // The world is stepped once before the message, so components have run their start-up when
        // the puzzle initialises.
        Host.Step();
        cm.SendMessage("IntializePuzzle");
    }

    static void Pour(params Col[] bottles)
    {
        foreach (Col c in bottles) Host.Drag(new Vector2(-4 + 2 * (int)c, 2), BeakerAt);
    }

    [Fact]
    public void TheRightStripsMakeTheCrystal()
    {
        // Pours in mixed order give red 2, blue 1, silver 3, which are the counts in _combination;
        // six pours give six strips.
        Pour(Col.Red, Col.Silver, Col.Blue, Col.Silver, Col.Red, Col.Silver);
        Assert.Equal(6, beaker.stripCount);
        Host.Drag(BeakerAt, FlaskAt);
        // The correct mix is expected to show the second "right" sprite on the second liquid
        // object.
        Assert.Equal("right1", cm.liquidArray[1].sprite.sprite.name);
        Assert.Equal(new[] { "activate" }, World.Fsm(cm.bunsenFlame).sentEvents);
        // Running 2.9 s and then 0.2 s brackets the win: "won" must arrive between 2.9 and 3.1 s
        // after the drop.
        Host.Run(2.9f);
        Assert.Empty(cm.Background.sentEvents);
        Host.Run(0.2f);
        Assert.Equal(new[] { "won" }, cm.Background.sentEvents);
        Assert.Equal((Vector3)BeakerAt, beaker.transform.position);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void AWrongMixExplodesAndResets()
    {
        // An empty beaker or one dropped off the flask comes back; a bottle dropped off the beaker adds nothing.
        Host.Drag(BeakerAt, FlaskAt);
        // This gives red 2, blue 1, silver 1, so silver falls short of 3 and the mix is wrong.
        Pour(Col.Red, Col.Red, Col.Blue, Col.Silver);
        // The drop at (0, 0) is above the beaker, whose 1.5-high box spans y -2.75 to -1.25.
        Host.Drag(new Vector2(-4, 2), new Vector2(0, 0));
        // (0, 3) is far from the flask collider, so the beaker should return to BeakerAt.
        Host.Drag(BeakerAt, new Vector2(0, 3));
        Assert.Equal((Vector3)BeakerAt, beaker.transform.position);
        Assert.Empty(World.Fsm(cm.bunsenFlame).sentEvents);
        // Counts are listed in _combination order (red, blue, silver); the stray bottle drop added
        // nothing.
        Assert.Equal(new[] { 2, 1, 1 }, cm._stripsInBeaker.Select(s => s.count));

        Host.Drag(BeakerAt, FlaskAt);
        // The beaker's collider is expected to be off while the wrong mix plays out.
        Assert.False(beaker.GetComponent<Collider2D>().enabled);
        Assert.Equal("wrong0", cm.liquidArray[0].sprite.sprite.name);
        // The explosion must be showing by 3.2 s and gone 0.5 s later. After that, the strips, the
        // per-colour counts, the collider and the beaker position are all back to their start.
        Host.Run(3.2f);
        Assert.True(cm.Explosion.activeSelf);
        Host.Run(0.5f);
        Assert.False(cm.Explosion.activeSelf);
        Assert.Equal(0, beaker.stripCount);
        Assert.All(cm._stripsInBeaker, s => Assert.Equal(0, s.count));
        Assert.True(beaker.GetComponent<Collider2D>().enabled);
        Assert.Equal((Vector3)BeakerAt, beaker.transform.position);
        Assert.Empty(cm.Background.sentEvents);
    }
}
