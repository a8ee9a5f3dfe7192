// Stand-in for TMPro.TextMeshProUGUI (TextMesh Pro): a text label in a UI canvas.
namespace TMPro
{
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
