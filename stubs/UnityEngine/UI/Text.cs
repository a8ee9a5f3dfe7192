// Stand-in for UnityEngine.UI.Text (Unity UI): the label's text, kept as set.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text = "";
    }
}
