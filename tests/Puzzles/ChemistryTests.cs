/*
 * Sets up the chemistry puzzle: a ChemistryManager with left and right pour points, a flask target
 * box at the origin, a mixed flask with its own FSM and four result sprites, and one bottle for
 * each BottleType up to Green along y = -4. The tests drag bottles from their home points onto the
 * target and run time for the pour. They then check which made bottles appear, the flask's sprite
 * and alpha, and that won reaches the flask's FSM only for the right mix.
 */
using UnityEngine;
using Xunit;
using B = ChemistryManager.BottleType;

public class ChemistryTests
{
    readonly ChemistryManager manager;
    readonly GameObject flask;
    static readonly Vector2 target = new Vector2(0, 0);

    public ChemistryTests()
    {
        World.New();
        GameObject go = World.Obj("ChemistryManager");
        manager = go.AddComponent<ChemistryManager>();
        manager.leftPosition = World.Obj("left", -1.5f, 2.5f);
        manager.rightPosition = World.Obj("right", 1.5f, 2.5f);
        manager.flaskTarget = World.Box("target", 0, 0, 4, 2).AddComponent<ChemistryFlaskTarget>();
        manager.flaskTarget.manager = manager;
        flask = World.Obj("mixedFlask", 5, 2);
        flask.AddComponent<SpriteRenderer>();
        World.Fsm(flask);
        manager.mixedFlask = flask;
        manager.blueFlask = new Sprite("blue");
        manager.yellowFlask = new Sprite("yellow");
        manager.greenFlask = new Sprite("green");
        manager.brownFlask = new Sprite("brown");
        // One bottle per enum value from 0 through Green. Each is named after its value so that
        // Bottle can find it, and placed 1.5 apart starting at x = -7.
        for (int i = 0; i <= (int)B.Green; i++)
        {
            GameObject b = World.Box(((B)i).ToString(), -7 + 1.5f * i, -4, 0.5f, 0.5f, go.transform);
            b.AddComponent<SpriteRenderer>();
            b.AddComponent<ChemistryBottle>().bottleType = (B)i;
        }
        Host.Step();
    }

    static GameObject Bottle(B type) => GameObject.Find(type.ToString());
    /// <summary>
    /// Uses the same formula as the layout; for example, the value at index 2 sits at x = -7 + 3 =
    /// -4.
    /// </summary>
    static Vector2 Home(B type) => new Vector2(-7 + 1.5f * (int)type, -4);
    static void Drop(B type) => Host.Drag(Home(type), target);

    // Drops both bottles, lets the pour and the flask's flight run.
    static void Mix(B a, B b)
    {
        Drop(a);
        Drop(b);
        Host.Run(3);
    }

    [Fact]
    public void BlueAndYellowMadeFromTheirPairsMixToWin()
    {
        // Blue starts hidden, with its collider off, so it cannot be dragged until it is made.
        Assert.False(Bottle(B.Blue).GetComponent<Renderer>().enabled);
        Assert.False(Bottle(B.Blue).GetComponent<Collider2D>().enabled);
        Drop(B.B42);
        // The first bottle dropped goes to the left pour point, and the second goes to the right
        // one.
        Assert.Equal(new Vector3(-1.5f, 2.5f, 0), Bottle(B.B42).transform.position);
        Drop(B.Ti);
        Assert.Equal(new Vector3(1.5f, 2.5f, 0), Bottle(B.Ti).transform.position);
        // A tap on the target while the two pour takes no bottle off.
        Host.Tap(target);
        Host.Run(3);
        // After the pour, Blue is shown and takes drags, Ti is back home upright, and the flask
        // has returned to (5, 2).
        Assert.True(Bottle(B.Blue).GetComponent<Renderer>().enabled);
        Assert.True(Bottle(B.Blue).GetComponent<Collider2D>().enabled);
        Assert.Equal(Home(B.Ti), (Vector2)Bottle(B.Ti).transform.position);
        Assert.Equal(0, Bottle(B.Ti).transform.eulerAngles.z, 2);
        Assert.Equal(new Vector3(5, 2, 0), flask.transform.position);
        Assert.False(Bottle(B.Yellow).GetComponent<Renderer>().enabled);
        // S with Ti makes Yellow, but no won is sent for it.
        Mix(B.S, B.Ti);
        Assert.True(Bottle(B.Yellow).GetComponent<Renderer>().enabled);
        Assert.Empty(World.Fsm(flask).sentEvents);
        // Blue with Yellow turns the flask green and sends won.
        Mix(B.Blue, B.Yellow);
        Assert.Equal(new[] { "won" }, World.Fsm(flask).sentEvents);
        Assert.Equal("green", flask.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void BadPairFadesBrownThirdBottleIsRefusedAndTapTakesTheLastOff()
    {
        Drop(B.B42);
        Drop(B.S);
        // A third bottle, dropped while two are already placed, goes straight back home.
        Drop(B.K6);
        Assert.Equal(Home(B.K6), (Vector2)Bottle(B.K6).transform.position);
        Host.Run(1.1f);
        // After 1.1 s the bad pair shows brown and S is back home.
        Assert.Equal("brown", flask.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(Home(B.S), (Vector2)Bottle(B.S).transform.position);
        Host.Run(0.5f);
        // By 1.6 s the brown flask is fading. By 2.6 s its sprite is cleared and alpha is back at
        // 1, and no bottle has been made.
        Assert.True(flask.GetComponent<SpriteRenderer>().color.a < 1);
        Host.Run(1);
        Assert.Null(flask.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(1, flask.GetComponent<SpriteRenderer>().color.a, 2);
        Assert.False(Bottle(B.Blue).GetComponent<Renderer>().enabled);

        Drop(B.A);
        // A tap on the target takes a single placed bottle back home.
        Host.Tap(target);
        Assert.Equal(Home(B.A), (Vector2)Bottle(B.A).transform.position);
        Drop(B.B42);
        // The next drop takes the left pour point again, and nothing has been sent to the flask.
        Assert.Equal(new Vector3(-1.5f, 2.5f, 0), Bottle(B.B42).transform.position);
        Assert.Empty(World.Fsm(flask).sentEvents);
    }
}
