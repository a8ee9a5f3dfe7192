// Stand-in for InputEventNS.InputEvent (InputEvent input package): touch-or-mouse listeners fed from UnityEngine.Input's touch each frame.
using System.Collections.Generic;
using UnityEngine;

namespace InputEventNS
{
    public delegate void InputEventCallback(InputHandler handler);

    public static class InputEvent
    {
        static readonly List<InputHandlerPointer> listeners = new List<InputHandlerPointer>();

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

        // Once per frame (Host.Step, before Update), from the touch: start on the press frame, change on each
        // held frame the finger moved, end on the release frame. A listener gets change and end only after its
        // own start.
        internal static void Dispatch()
        {
            if (Input.touchCount == 0)
                return;
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Stationary)
                return;
            Vector3 position = touch.position;

            // A snapshot, so listeners may be added or removed during the calls.
            foreach (InputHandlerPointer handler in listeners.ToArray())
            {
                if (touch.phase == TouchPhase.Began)
                {
                    handler.pressed = true;
                    Call(handler, handler.start, position);
                }
                else if (handler.pressed && touch.phase == TouchPhase.Moved)
                {
                    Call(handler, handler.change, position);
                }
                else if (handler.pressed)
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

        internal static void ResetState() => listeners.Clear();
    }
}
