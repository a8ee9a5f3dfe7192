// Stand-in for I2.Loc.SimpleJSON.JSONArray (I2 Localization's SimpleJSON): a JSON array.
using System.Collections.Generic;
using System.Text;

namespace I2.Loc.SimpleJSON
{
    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> list = new List<JSONNode>();

        /// <summary>An index past the end reads as a placeholder; setting it appends.</summary>
        public override JSONNode this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : new JSONLazyCreator(this, index); }
            set
            {
                if (index >= 0 && index < list.Count) list[index] = value;
                else list.Add(value);
            }
        }

        public override int Count { get { return list.Count; } }
        public void Add(JSONNode item) { list.Add(item); }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('[');
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0) sb.Append(',');
                if (list[i] is null) sb.Append("null"); else list[i].Write(sb);
            }
            sb.Append(']');
        }
    }
}
