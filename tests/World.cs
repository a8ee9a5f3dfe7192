using UnityEngine;

// Builds the parts that every scene holds, as the scene file would, on a fresh host world.
static class World
{
    // A fresh world with its main camera (orthographic, size 5, at z = -10).
    public static Camera New(params string[] scenes)
    {
        Host.Reset();
        Debug.toConsole = false;
        if (scenes.Length > 0) Host.SetScenes(scenes);
        GameObject go = new GameObject("Main Camera");
        go.tag = "MainCamera";
        go.transform.position = new Vector3(0, 0, -10);
        Camera cam = go.AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 5;
        return cam;
    }

    public static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    // An object with a box collider of the given size.
    public static GameObject Box(string name, float x, float y, float w = 1, float h = 1, Transform parent = null)
    {
        GameObject go = Obj(name, x, y, parent);
        go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return go;
    }

    public static PlayMakerFSM Fsm(GameObject go)
    {
        return go.GetComponent<PlayMakerFSM>() ?? go.AddComponent<PlayMakerFSM>();
    }
}
