// Stand-in for InputEventNS.InputHandler (InputEvent input package): a registered listener, passed to its callbacks.
namespace InputEventNS
{
    public class InputHandler
    {
        internal InputEventCallback start, change, end;
        internal bool pressed;
        internal bool removed;
    }
}
