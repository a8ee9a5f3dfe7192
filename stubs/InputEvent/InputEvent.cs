// Stand-in for InputEventNS.InputEvent (InputEvent input package): touch-or-mouse listeners fed from UnityEngine.Input each frame.
using System.Collections.Generic;
using UnityEngine;

namespace InputEventNS
{
    public delegate void InputEventCallback(InputHandler handler);

    public static class InputEvent
    {
        static readonly List<InputHandlerPointer> listeners = new List<InputHandlerPointer>();
        static Vector3 lastPosition;

        // pointHistoryLength is accepted and ignored (no position history is kept).
        public static InputHandler AddListenerTouchOrMouse(InputEventCallback start, InputEventCallback change,
            InputEventCallback end, float pointHistoryLength = 0f)
        {
            InputHandlerPointer handler = new InputHandlerPointer { start = start, change = change, end = end };
            listeners.Add(handler);
            return handler;
        }

        public static void RemoveListener(InputHandler handler)
        {
            if (handler == null)
                return;
            handler.removed = true;
            listeners.Remove(handler as InputHandlerPointer);
        }

        // Once per frame (Host.Step, before Update): start on the press frame, change on each held
        // frame the pointer moved, end on the release frame. A listener gets change and end only
        // after its own start.
        internal static void Dispatch()
        {
            bool touch = Input.touchCount > 0;
            Vector3 position;
            bool began, ended, held;
            if (touch)
            {
                Touch t = Input.GetTouch(0);
                position = new Vector3(t.position.x, t.position.y, 0f);
                began = t.phase == TouchPhase.Began;
                ended = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
                held = !began && !ended;
            }
            else
            {
                position = Input.mousePosition;
                began = Input.GetMouseButtonDown(0);
                ended = Input.GetMouseButtonUp(0);
                held = !began && !ended && Input.GetMouseButton(0);
            }
            bool moved = position != lastPosition;
            lastPosition = position;
            if (!began && !ended && !(held && moved))
                return;

            // A snapshot, so listeners may be added or removed during the calls.
            foreach (InputHandlerPointer handler in listeners.ToArray())
            {
                if (began)
                {
                    handler.pressed = true;
                    Call(handler, handler.start, position);
                }
                else if (held && handler.pressed)
                {
                    Call(handler, handler.change, position);
                }
                if (ended && handler.pressed)
                {
                    handler.pressed = false;
                    Call(handler, handler.end, position);
                }
            }
        }

        static void Call(InputHandlerPointer handler, InputEventCallback callback, Vector3 position)
        {
            if (handler.removed || callback == null)
                return;
            handler.currentPosition = position;
            callback(handler);
        }

        internal static void ResetState()
        {
            foreach (InputHandlerPointer handler in listeners)
                handler.removed = true;
            listeners.Clear();
            lastPosition = Vector3.zero;
        }
    }
}
