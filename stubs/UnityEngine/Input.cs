// Stand-in for UnityEngine.Input (Unity engine): one finger on a phone, seen as a touch and as the simulated
// mouse, and keys held for one frame. The host (HostInput.cs) feeds it once per frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static bool down, pressedThisFrame, releasedThisFrame;
        static Vector2 position, delta;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static int touchCount => down || releasedThisFrame ? 1 : 0;

        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0)
                throw new System.ArgumentException("Index out of bounds.");
            TouchPhase phase = pressedThisFrame ? TouchPhase.Began
                : releasedThisFrame ? TouchPhase.Ended
                : delta != Vector2.zero ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch { position = position, deltaPosition = delta, phase = phase };
        }

        public static Vector3 mousePosition => new Vector3(position.x, position.y, 0f);
        public static bool GetMouseButton(int button) => button == 0 && down;
        public static bool GetMouseButtonDown(int button) => button == 0 && pressedThisFrame;
        public static bool GetMouseButtonUp(int button) => button == 0 && releasedThisFrame;

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        // Called by the host at the start of a frame: a new frame with no press/release yet.
        internal static void BeginFrame(IEnumerable<KeyCode> newKeys)
        {
            pressedThisFrame = releasedThisFrame = false;
            delta = Vector2.zero;
            keysDown.Clear();
            keysDown.UnionWith(newKeys);
        }

        internal static bool isDown => down;
        internal static bool pressed => pressedThisFrame;
        internal static bool released => releasedThisFrame;

        internal static void Press(Vector2 screen)
        {
            down = pressedThisFrame = true;
            position = screen;
            delta = Vector2.zero;
        }

        internal static void Move(Vector2 screen)
        {
            if (down && !pressedThisFrame) delta += screen - position;
            position = screen;
        }

        internal static void Release()
        {
            if (!down) return;
            down = false;
            releasedThisFrame = true;
        }

        internal static void ResetState()
        {
            down = pressedThisFrame = releasedThisFrame = false;
            position = delta = Vector2.zero;
            keysDown.Clear();
        }
    }
}
