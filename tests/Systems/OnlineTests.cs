/*
 * A local HTTP server on a free loopback port backs tests of the cross promotion feed and the
 * game-complete request. A background thread answers each request from the pages dictionary and
 * logs its raw URL. Each test points its component at this server, and Dispose closes the server
 * and restores the static feed URL. The cell prefabs are registered as resources under the names
 * the controller loads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The cross promotion feed and the game-complete request, against a server on this machine.
public class OnlineTests : IDisposable
{
    /// <summary>
    /// JSON_URL is static and shared between tests, so its starting value is kept for Dispose to
    /// put back.
    /// </summary>
    static readonly string defaultFeed = CPConstants.JSON_URL;
    readonly HttpListener server = new HttpListener();
    readonly string url;
    readonly List<string> requests = new List<string>();
    readonly Dictionary<string, byte[]> pages = new Dictionary<string, byte[]>();

    public OnlineTests()
    {
        World.New();
        // Binding to port 0 makes the OS choose a free port, which is read and then released for
        // the HttpListener to use.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        server.Prefixes.Add(url);
        server.Start();
        // As a background thread it does not keep the process alive.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                // GetContext blocks until a request arrives; after Close in Dispose it throws,
                // which ends the loop through the empty catch.
                HttpListenerContext c = server.GetContext();
                // The list is shared with the test thread, so writes are locked.
                lock (requests) requests.Add(c.Request.RawUrl);
                // An unlisted path gets a 404 with an empty body, which is how the missing feed
                // test fails its fetch.
                if (!pages.TryGetValue(c.Request.Url.AbsolutePath, out byte[] body)) { c.Response.StatusCode = 404; body = new byte[0]; }
                c.Response.OutputStream.Write(body);
                c.Response.Close();
            }
        }
        catch (Exception) { } // stopped
    }

    public void Dispose()
    {
        server.Close();
        CPConstants.JSON_URL = defaultFeed;
    }

    static GameObject Ui(string name, float height, Transform parent = null)
    {
        GameObject go = Host.NewPrefab(name);
        if (parent != null) go.transform.SetParent(parent);
        // The heights given here drive the cell positions and grid height asserted later.
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(300, height);
        return go;
    }

    static GameObject CellPrefab(string name, float height)
    {
        GameObject go = Ui(name, height);
        ScrollCell cell = go.AddComponent<ScrollCell>();
        cell.Title = go.AddComponent<Text>();
        cell.Description = Ui("Desc", 20, go.transform).AddComponent<Text>();
        cell.Icon = go.AddComponent<Image>();
        return go;
    }

    CrossPromoController Promo()
    {
        Host.RegisterResource("TitleCell", CellPrefab("TitleCell", 50));
        Host.RegisterResource("GameCellNew", CellPrefab("GameCellNew", 200));
        CrossPromoController cp = World.Obj("CrossPromo").AddComponent<CrossPromoController>();
        // An empty local JSON object is supplied, so the cells checked come only from the fetched
        // feed.
        cp.jsonText = new TextAsset("{}");
        cp.header = World.Obj("Header").AddComponent<RectTransform>();
        cp.grid = World.Obj("Grid");
        cp.grid.AddComponent<RectTransform>().sizeDelta = new Vector2(300, 100);
        cp.crossPromoButton = World.Obj("PromoButton");
        // The button starts hidden so that only a successful fetch can show it.
        cp.crossPromoButton.SetActive(false);
        return cp;
    }

    [Fact]
    public void FeedLaysCategoryAndGameCellsUnderTheHeaderAndShowsTheButton()
    {
        // The 24-byte header is enough for the icon to load; the test expects a 64 by 32 texture
        // from the bytes set at 19 and 23.
        byte[] png = new byte[24];
        Encoding.Latin1.GetBytes("\x89PNG").CopyTo(png, 0);
        png[19] = 64; png[23] = 32;
        pages["/icon.png"] = png;
        pages["/feed.json"] = Encoding.UTF8.GetBytes("{\"categories\":[{\"name\":\"Puzzles\",\"items\":[{\"title\":\"Locks\",\"description\":\"Pick them\"," +
            "\"android\":\"market://locks\",\"kindle\":\"amzn://locks\",\"ios\":\"itms://locks\",\"icon\":\"" + url + "icon.png\"}]}]}");
        CPConstants.JSON_URL = url + "feed.json";
        CrossPromoController cp = Promo();
        // Three frames are stepped before checking, allowing the feed and its icon to be fetched
        // and laid out.
        Host.Step();
        Host.Step();
        Host.Step();

        Transform grid = cp.grid.transform;
        Assert.True(cp.crossPromoButton.activeSelf);
        Assert.Equal(2, grid.childCount);
        ScrollCell title = grid.GetChild(0).GetComponent<ScrollCell>(), game = grid.GetChild(1).GetComponent<ScrollCell>();
        Assert.Equal("PUZZLES", title.Title.text);
        // The title's centre lies below the 100-high header by half its own 50: -(100 + 25) =
        // -125.
        Assert.Equal(-125f, title.transform.localPosition.y); // header 100, title 50
        Assert.Equal("LOCKS", game.Title.text);
        Assert.Equal("Pick them", game.Description.text);
        // -(100 + 50 + 5 + 200 / 2) = -255 for the 200-high game cell.
        Assert.Equal(-255f, game.transform.localPosition.y); // after the title and its gap of 5
        Assert.Equal(375f, ((RectTransform)grid).rect.height, 3);
        // The android link is the one expected in marketLink.
        Assert.Equal("market://locks", game.marketLink);
        Assert.Equal(64, game.Icon.sprite.texture.width);
        Assert.Equal(32, game.Icon.sprite.texture.height);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void UnreachableFeedLeavesTheButtonHidden()
    {
        CPConstants.JSON_URL = url + "missing.json";
        CrossPromoController cp = Promo();
        Host.Run(0.1f);
        Assert.False(cp.crossPromoButton.activeSelf);
        Assert.Equal(0, cp.grid.transform.childCount);
        Assert.Contains(Debug.logs, l => l.Contains("Error in Fetching Cross Promo Json"));
    }

    [Fact]
    public void GameCompleteIsSavedSentToTheServerAndTagged()
    {
        pages["/complete"] = Encoding.UTF8.GetBytes("ok");
        // The player name contains a space, which the request must carry percent-encoded as %20.
        PlayerPrefs.SetString(Constants.kPlayerNameKey, "Kate Lee");
        GameObject go = World.Obj("GameComplete");
        go.AddComponent<MarkGameComplete>();
        go.GetComponent<ServerCommunicationController>().serverUrl = url + "complete";
        // A tenth of a second lets the request reach the server and its answer be logged.
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("GameComplete"));
        Assert.Equal(new[] { "/complete?name=Kate%20Lee" }, requests);
        Assert.Equal("true", OneSignal.tags["GameComplete"]);
        Assert.Contains(Debug.logs, l => l.Contains("Server answered: ok"));
    }
}
