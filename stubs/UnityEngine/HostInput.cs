// Stand-in for the Unity player's finger and keyboard (host): pointer and key actions at world points,
// turned into screen points through Camera.main and fed to Input and Physics2D once per frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Host
    {
        enum PointerKind { Press, Move, Release }

        static readonly List<(PointerKind kind, Vector2 screen)> pointerQueue = new List<(PointerKind, Vector2)>();
        static readonly List<KeyCode> keyQueue = new List<KeyCode>();

        /// <summary>Finger down at a world point, from the next frame on.</summary>
        public static void Press(Vector2 world) => pointerQueue.Add((PointerKind.Press, ToScreen(world)));

        /// <summary>Finger moved to a world point, on the next frame.</summary>
        public static void Move(Vector2 world) => pointerQueue.Add((PointerKind.Move, ToScreen(world)));

        /// <summary>Finger lifted, on the next frame.</summary>
        public static void Release() => pointerQueue.Add((PointerKind.Release, Vector2.zero));

        /// <summary>Press, one frame, release, one frame.</summary>
        public static void Tap(Vector2 world)
        {
            Press(world);
            Step();
            Release();
            Step();
        }

        /// <summary>Press at from, a frame, then steps moves toward to (a frame each), release, a frame.</summary>
        public static void Drag(Vector2 from, Vector2 to, int steps = 10)
        {
            Press(from);
            Step();
            for (int i = 1; i <= steps; i++)
            {
                Move(Vector2.Lerp(from, to, (float)i / steps));
                Step();
            }
            Release();
            Step();
        }

        /// <summary>The key is down for the next frame (GetKeyDown true there), which runs now.</summary>
        public static void PressKey(KeyCode key)
        {
            keyQueue.Add(key);
            Step();
        }

        static Vector2 ToScreen(Vector2 world)
        {
            Camera cam = Camera.main;
            if (cam == null)
                throw new System.InvalidOperationException("Host pointer actions need a Camera.main (enabled camera tagged MainCamera).");
            return cam.WorldToScreenPoint(new Vector3(world.x, world.y, 0f));
        }

        static partial void BeginFrameInput()
        {
            Input.BeginFrame(keyQueue);
            keyQueue.Clear();
            // Apply the queued pointer actions; a press and a release never share a frame (the rest waits).
            int used = 0;
            foreach (var (kind, screen) in pointerQueue)
            {
                if (kind == PointerKind.Press && (Input.released || Input.pressed)) break;
                if (kind == PointerKind.Release && Input.pressed) break;
                if (kind == PointerKind.Press && !Input.isDown) Input.Press(screen);
                else if (kind != PointerKind.Release) Input.Move(screen);
                else Input.Release();
                used++;
            }
            pointerQueue.RemoveRange(0, used);
            Physics2D.FrameUpdate();
        }

        static partial void ResetInput()
        {
            pointerQueue.Clear();
            keyQueue.Clear();
            Input.ResetState();
            Screen.ResetState();
            Physics2D.ResetState();
        }
    }
}
