// Stand-in for InputEventNS.InputHandlerPointer (InputEvent input package): a touch-or-mouse listener with the pointer's screen position.
using UnityEngine;

namespace InputEventNS
{
    public class InputHandlerPointer : InputHandler
    {
        // Screen position of the pointer at the current call.
        public Vector3 currentPosition;
    }
}
