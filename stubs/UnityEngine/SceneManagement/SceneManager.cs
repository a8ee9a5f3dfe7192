// Stand-in for UnityEngine.SceneManagement.SceneManager (Unity engine): the host's build list of scene names.
// There are no scene files: loading destroys every object not kept by DontDestroyOnLoad at the end of the frame.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly List<string> buildList = new List<string> { "Main" };
        internal static int active;
        internal static int? pending;

        public static Scene GetActiveScene()
            => active >= 0 && active < buildList.Count ? new Scene(buildList[active], active) : new Scene("", -1);

        public static void LoadScene(string sceneName)
        {
            int index = buildList.IndexOf(sceneName);
            if (index < 0) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
            else LoadScene(index);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= buildList.Count)
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not in the build settings.");
                return;
            }
            Debug.Log("SceneManager.LoadScene: " + buildList[sceneBuildIndex]);
            pending = sceneBuildIndex;
        }

        // End of frame: everything not marked DontDestroyOnLoad goes, and the scene becomes active.
        internal static void FinishPendingLoad()
        {
            if (pending == null) return;
            int index = pending.Value;
            pending = null;
            foreach (GameObject go in GameObject.AllSceneObjects)
                if (go.transform.parent == null && !go.dontDestroyOnLoad) Object.DestroyNow(go);
            active = index;
        }
    }
}
