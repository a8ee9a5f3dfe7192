/*
 * Builds a Hanoi scene in code, then plays console moves against it. The towers array is filled
 * during setup, and Plates and Print sort plates by it, so setup must finish before the loop reads
 * input. Each valid move finds the top plate of the source tower and passes its position and the
 * target tower's position to Host.Drag. If that plate's tower_go is still the source tower
 * afterwards, the move counts as refused. The towers are printed after every move, and the loop
 * ends once the manager's FSM has sent "won", or when input runs out.
 */
using System;
using System.Linq;
using UnityEngine;

// A console host for the Hanoi puzzle: builds its scene, then plays typed moves such as "1 3" as drags.
public static class Program
{
    static GameObject[] towers = new GameObject[3];

    public static void Main()
    {
        Host.Reset();
        Debug.toConsole = false;
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        Camera cam = camera.AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 5;

        GameObject manager = new GameObject("HanoiManager");
        PlayMakerFSM fsm = manager.AddComponent<PlayMakerFSM>();
        HanoiManager hm = manager.AddComponent<HanoiManager>();
        for (int t = 0; t < 3; t++)
        {
            // Towers stand at x = -3, 0 and 3 for t = 0, 1 and 2.
            float x = -3 + 3 * t;
            towers[t] = new GameObject("tower" + (t + 1));
            towers[t].transform.position = new Vector3(x, 0, 5);
            towers[t].AddComponent<BoxCollider2D>().size = new Vector2(2, 4);
            HanoiTower tower = towers[t].AddComponent<HanoiTower>();
            GameObject[] slots = new GameObject[5];
            for (int s = 0; s < 5; s++)
            {
                slots[s] = new GameObject("slot" + s);
                slots[s].transform.SetParent(towers[t].transform);
                slots[s].transform.position = new Vector3(x, -1.5f + 0.6f * s, 0);
            }
            tower.slot0 = slots[0]; tower.slot1 = slots[1]; tower.slot2 = slots[2]; tower.slot3 = slots[3]; tower.slot4 = slots[4];
        }
        hm.tower1 = towers[0]; hm.tower2 = towers[1]; hm.tower3 = towers[2];
        for (int w = 5; w >= 1; w--)
        {
            GameObject plate = new GameObject("hanoi" + w);
            // Plate w sits at slot 5 - w's height on tower 1, so weight 5 is at y = -1.5 and
            // weight 1 at y = 0.9, putting the heaviest at the bottom.
            plate.transform.position = new Vector3(-3, -1.5f + 0.6f * (5 - w), 0);
            plate.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
            HanoiPiece piece = plate.AddComponent<HanoiPiece>();
            piece.weight = w;
            piece.hanoiManagerGameObject = manager;
            piece.tower_go = towers[0];
        }
        Host.Step();

        Console.WriteLine("Hanoi: move all five plates to tower 3. Type moves such as \"1 3\".");
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Anything but exactly two integers from 1 to 3 is rejected here, while a move such as
            // "1 1" passes this check.
            if (parts.Length != 2 || !int.TryParse(parts[0], out int from) || !int.TryParse(parts[1], out int to)
                || from < 1 || from > 3 || to < 1 || to > 3)
            {
                Console.WriteLine("Type a move as two tower numbers, such as \"1 3\".");
                continue;
            }
            // Plates sorts by y ascending, so the last entry is the top plate, and an empty tower
            // gives null.
            HanoiPiece top = Plates(from - 1).LastOrDefault();
            if (top == null)
            {
                Console.WriteLine("Tower " + from + " is empty.");
                continue;
            }
            Host.Drag(top.transform.position, towers[to - 1].transform.position);
            if (top.tower_go == towers[from - 1]) Console.WriteLine("Move refused.");
            Print();
            if (fsm.sentEvents.Contains("won"))
            {
                Console.WriteLine("Won! The manager sent \"won\".");
                return;
            }
        }
    }

    // The plates on a tower, bottom first.
    static HanoiPiece[] Plates(int tower) => UnityEngine.Object.FindObjectsOfType<HanoiPiece>()
        .Where(p => p.tower_go == towers[tower]).OrderBy(p => p.transform.position.y).ToArray();

    static void Print()
    {
        for (int t = 0; t < 3; t++)
            Console.WriteLine("  tower " + (t + 1) + ": " + string.Join(" ", Plates(t).Select(p => p.weight)));
    }
}
