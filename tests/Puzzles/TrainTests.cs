/*
 * Registers four prefabs as resources, then builds the train puzzle. It has a controller, a setup
 * manager and a JSON controller that read a grid asset and a trains asset. The tests drag and tap
 * with the simulated pointer. They find trains by where their head block sits and read tile states
 * through the setup manager by row and column. Debug.logs supplies the win message, the key press
 * and the JSON the setup manager writes.
 */
using I2.Loc.SimpleJSON;
using UnityEngine;
using Xunit;

// The train puzzle: a 6x3 grid, start at row 1 col 0 (world (0,1)), finish at row 1 col 5 (world (5,1));
// train A (3 blocks) on the board, head at (2,-2); B (2) and C (3) in the inventory, heads at (1,-3.5), (5,-3.5).
public class TrainTests
{
    readonly GameObject puzzle, inventory;
    readonly TrainPuzzleSetupManager setup;

    public TrainTests()
    {
        World.New();
        Prefab("TileBlock", 0, go => { go.AddComponent<BoxCollider2D>().isTrigger = true; go.AddComponent<SpriteRenderer>(); go.AddComponent<TileBlock>(); });
        Prefab("Train", 0, go => { go.AddComponent<Train>(); go.AddComponent<AspectRatioScaler>(); });
        Prefab("LoadButton", -4, go => { go.AddComponent<BoxCollider2D>(); go.AddComponent<BratenorButton>(); go.AddComponent<AspectRatioScaler>(); });
        // The key is a child half a unit above the winning train, with a 0.5 by 0.5 collider and a
        // button. The first test expects it hidden at first.
        Prefab("WinningTrain", 0, go =>
        {
            GameObject key = new GameObject("Key");
            key.transform.SetParent(go.transform);
            key.transform.localPosition = new Vector3(0, 0.5f, 0);
            key.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
            key.AddComponent<BratenorButton>();
        });

        puzzle = World.Obj("TrainPuzzle");
        GameObject background = World.Obj("Background", 0, 0, puzzle.transform);
        GameObject board = World.Obj("BoardTrains", 0, 0, puzzle.transform);
        inventory = World.Obj("InventoryTrains", 0, 0, puzzle.transform);
        TrainPuzzleController controller = puzzle.AddComponent<TrainPuzzleController>();
        controller.background = background;
        controller.inventoryTrains = inventory;
        setup = puzzle.AddComponent<TrainPuzzleSetupManager>();
        setup.startingTilePosition = World.Obj("StartTile", 0, 0, background.transform).transform;
        setup.background = background.transform;
        setup.boardTrainsParent = board.transform;
        setup.inventoryTrainsParent = inventory.transform;
        setup.controller = puzzle;
        TrainPuzzleJSONController json = puzzle.AddComponent<TrainPuzzleJSONController>();
        // The same two assets are loaded again in the JSON test to compare against what is
        // written.
        json.gridJsonFile = (TextAsset)Resources.Load("TrainPuzzleGrid");
        json.trainsJsonFile = (TextAsset)Resources.Load("TrainPuzzleTrains");
        setup.jsonController = json;
        Host.Step();
    }

    /// <summary>
    /// Makes a prefab at (x, 0), lets the caller add its components, then registers it as a
    /// resource under its own name.
    /// </summary>
    static GameObject Prefab(string name, float x, System.Action<GameObject> build)
    {
        GameObject go = Host.NewPrefab(name);
        go.transform.position = new Vector3(x, 0, 0);
        build(go);
        Host.RegisterResource(name, go);
        return go;
    }

    /// <summary>
    /// Steps one more frame after the drop, before the caller checks positions.
    /// </summary>
    static void Drag(float fx, float fy, float tx, float ty)
    {
        Host.Drag(new Vector2(fx, fy), new Vector2(tx, ty));
        Host.Step();
    }

    /// <summary>
    /// Looks at all trains, inactive ones too, and compares only x and y of the head, since z is
    /// copied from the head itself. Returns the first within 0.01, or null.
    /// </summary>
    Train TrainAt(float x, float y)
    {
        foreach (Train t in puzzle.GetComponentsInChildren<Train>(true))
            if (Vector3.Distance(t.head.transform.position, new Vector3(x, y, t.head.transform.position.z)) < 0.01f) return t;
        return null;
    }

    /// <summary>
    /// Drops z so positions compare in 2D.
    /// </summary>
    static Vector2 XY(Vector3 v) => new Vector2(v.x, v.y);

    void PressLoad()
    {
        // The load button is tapped at (-4, -3); the inventory must then be shown.
        Host.Tap(new Vector2(-4, -3));
        Assert.True(inventory.activeSelf);
    }

    /// <summary>
    /// A goes from head (2,-2) to (2,1) and B from head (1,-3.5) to (3,1). C is grabbed at
    /// (4,-3.5), one block from its head at (5,-3.5), so dropping at (4,1) puts its head at (5,1).
    /// </summary>
    void Solve()
    {
        Drag(2, -2, 2, 1);
        Drag(1, -3.5f, 3, 1);
        Drag(4, -3.5f, 4, 1);
    }

    [Fact]
    public void TrainsJoiningStartToFinishWinAndTheKeyComes()
    {
        // Locked until the load button is pressed: a drag does nothing.
        Drag(2, -2, 2, 1);
        Assert.NotNull(TrainAt(2, -2));
        Assert.False(inventory.activeSelf);
        PressLoad();

        Solve();
        Assert.NotNull(TrainAt(2, 1));
        Assert.NotNull(TrainAt(3, 1));
        Assert.NotNull(TrainAt(5, 1));
        Assert.Contains("Yeehaw !!!", Debug.logs);

        // The winning train appears on the start tile (0,1). After 2.5 seconds it is at (1,1) and
        // its key is shown.
        GameObject winning = GameObject.Find("WinningTrain(Clone)");
        Assert.Equal(new Vector2(0, 1), XY(winning.transform.position));
        BratenorButton key = winning.GetComponentInChildren<BratenorButton>(true);
        Assert.False(key.gameObject.activeSelf);
        Host.Run(2.5f);
        Assert.Equal(new Vector2(1, 1), XY(winning.transform.position));
        Assert.True(key.gameObject.activeSelf);
        Host.Run(2.5f);
        // The key's position is read when it is tapped, after the train has run a further 2.5
        // seconds.
        Host.Tap(XY(key.transform.position));
        Assert.Contains("Key Pressed", Debug.logs);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void BadDropGoesBackAndATappedTrainIsTakenBack()
    {
        PressLoad();
        // A block would land on the occupied tile (row 0, col 2): the train goes back.
        Drag(2, -2, 3, 0);
        Assert.NotNull(TrainAt(2, -2));
        // Placed, then tapped: back where it was loaded, and its tiles are free again.
        Drag(2, -2, 2, 1);
        Train a = TrainAt(2, 1);
        Assert.NotNull(a);
        // GetTileBlock takes row, then column. The start tile (1,0) reads occupied while A is
        // placed.
        Assert.Equal(TileBlockState.kOccupied, setup.GetTileBlock(1, 0).GetState());
        // (1,1) is one of A's blocks, not its head, and tapping it still takes the whole train
        // back.
        Host.Tap(new Vector2(1, 1));
        Assert.Same(a, TrainAt(2, -2));
        // Once freed, the start tile goes back to kStart rather than kEmpty.
        Assert.Equal(TileBlockState.kStart, setup.GetTileBlock(1, 0).GetState());
        Assert.Equal(TileBlockState.kEmpty, setup.GetTileBlock(1, 2).GetState());
        // The count of placed trains went down with it: the full solution still wins once.
        Solve();
        // The predicate form of Single checks that exactly one log entry is the win message.
        Assert.Single(Debug.logs, l => l == "Yeehaw !!!");
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void WrittenJsonReadsBackAsTheSameGridAndTrains()
    {
        PressLoad();
        // Each writer logs its JSON after a fixed prefix, which Written strips before parsing.
        setup.WriteToJSON();
        setup.WriteToTrainJSON();
        JSONNode grid = Written("Json written to file is - "), trains = Written("Train Json written to file is - ");
        JSONNode gridFile = JSON.Parse(((TextAsset)Resources.Load("TrainPuzzleGrid")).text);
        JSONNode trainsFile = JSON.Parse(((TextAsset)Resources.Load("TrainPuzzleTrains")).text);
        // The written grid has 20 keys, and every key in the asset must read back with the same
        // integer.
        Assert.Equal(20, grid.Count);
        foreach (string key in ((JSONClass)gridFile).Keys) Assert.Equal(gridFile[key].AsInt, grid[key].AsInt);
        Assert.Equal(3, trains["trainsArray"].Count);
        for (int i = 0; i < 3; i++)
        {
            // Trains are compared by index, so the written order must match the file's order.
            JSONNode w = trains["trainsArray"][i], f = trainsFile["trainsArray"][i];
            foreach (string key in new[] { "localPosition_x", "localPosition_y", "localPosition_z" }) Assert.Equal(f[key].AsFloat, w[key].AsFloat);
            Assert.Equal(f["blocks"].AsInt, w["blocks"].AsInt);
            Assert.Equal(f["isFlipped"].AsBool, w["isFlipped"].AsBool);
            Assert.Equal(f["isInventory"].AsBool, w["isInventory"].AsBool);
        }
    }

    /// <summary>
    /// FindLast takes the newest log line with the prefix. If none matches, line is null and
    /// Substring throws, failing the test.
    /// </summary>
    static JSONNode Written(string prefix)
    {
        string line = Debug.logs.FindLast(l => l.StartsWith(prefix));
        return JSON.Parse(line.Substring(prefix.Length));
    }
}
