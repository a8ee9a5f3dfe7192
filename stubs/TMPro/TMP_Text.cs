// Stand-in for TMPro.TMP_Text (TextMesh Pro): the text of a label (its colour from Graphic); nothing is rendered.
namespace TMPro
{
    public abstract class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text = "";
    }
}
