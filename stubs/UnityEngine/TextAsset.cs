// Stand-in for UnityEngine.TextAsset (Unity engine): a text file asset.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
        public override string ToString() => text;
    }
}
