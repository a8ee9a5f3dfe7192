// Stand-in for TMPro.TextMeshPro (TextMesh Pro): a text label in the world.
namespace TMPro
{
    public class TextMeshPro : TMP_Text
    {
    }
}
