using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using C = PulleyPiece.PulleyColor;

public class PulleyTests
{
    readonly GameObject manager;
    readonly Dictionary<string, PulleyPiece> cells = new Dictionary<string, PulleyPiece>();

    public PulleyTests()
    {
        World.New();
        manager = World.Obj("Pulleys");
        World.Fsm(manager);
        PulleyPieceManager m = manager.AddComponent<PulleyPieceManager>();
        m.rows = 3; m.columns = 3;
        m.rope = Host.NewPrefab("rope");
        // Violet joins 00 and 20, yellow 01 and 22 (names are column then row).
        var sources = new Dictionary<string, C> { ["00"] = C.Violet, ["20"] = C.Violet, ["01"] = C.Yellow, ["22"] = C.Yellow };
        for (int r = 0; r < 3; r++)
            for (int c = 0; c < 3; c++)
            {
                string name = "" + c + r;
                GameObject go = World.Box(name, -2 + 2 * c, 2 - 2 * r, 1.8f, 1.8f, manager.transform);
                go.AddComponent<SpriteRenderer>();
                World.Fsm(go);
                PulleyPiece p = cells[name] = go.AddComponent<PulleyPiece>();
                p.manager = m;
                p.neighbors = new List<PulleyPiece>();
                if (sources.ContainsKey(name)) { p.isSource = true; p.color = sources[name]; }
            }
        Host.Step();
    }

    // One finger stroke through the named cells.
    void Stroke(params string[] names)
    {
        Host.Press(cells[names[0]].transform.position);
        Host.Step();
        foreach (string n in names.Skip(1)) { Host.Move(cells[n].transform.position); Host.Step(); }
        Host.Release();
        Host.Step();
    }

    string Colours() => string.Concat(cells.Values.Select(p => p.color.ToString()[0]));
    string Last(string cell) => World.Fsm(cells[cell].gameObject).sentEvents.LastOrDefault();

    [Fact]
    public void BothColoursJoinedOverEveryCellWin()
    {
        // Out of a source, lifted, then continued back into the same source: no join.
        Stroke("00", "10");
        Stroke("10", "00");
        Assert.Null(Last("10"));
        Host.Drag(cells["00"].transform.position, cells["20"].transform.position);
        Assert.Equal("activate", Last("10"));
        // Restarted and drawn part way, violet is no longer joined.
        Stroke("00", "10");
        Stroke("01", "02", "12", "11", "21", "22");
        Assert.Empty(World.Fsm(manager).sentEvents);
        Stroke("10", "20");
        Assert.Equal("VVVYYYYYY", Colours());
        Assert.Equal(7, manager.transform.childCount - 9);
        Assert.Equal(new[] { "won" }, World.Fsm(manager).sentEvents);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void ACrossingCutsTheOtherColourAndOnlyEndsOrSourcesStartALine()
    {
        GameObject bar = World.Obj("Top Black Bar");
        World.Fsm(bar);
        Stroke("00", "10", "11", "12");
        Assert.Equal("VVVYVNNVY", Colours()); // cells 00 10 20 01 11 21 02 12 22
        Stroke("01", "11", "21", "22");
        Assert.Equal("VVVYYYNNY", Colours());
        Assert.Equal("activate", Last("21"));
        // Continuing violet from its end joins it; but 02 and 12 are bare, so no win.
        Stroke("10", "20");
        Assert.Equal("activate", Last("10"));
        Assert.Empty(World.Fsm(manager).sentEvents);
        Assert.Equal(new[] { "Generic Text" }, World.Fsm(bar).sentEvents);
        // A cell inside a line starts nothing; a source clears its own line.
        Stroke("11", "12");
        Assert.Equal(C.None, cells["12"].color);
        Stroke("00");
        Assert.Equal("deactivate", Last("10"));
        Assert.Equal("VNVYYYNNY", Colours());
    }
}
