// Stand-in for I2.Loc.SimpleJSON.JSONClass (I2 Localization's SimpleJSON): a JSON object, keys in insertion order.
using System.Collections.Generic;
using System.Text;

namespace I2.Loc.SimpleJSON
{
    public class JSONClass : JSONNode
    {
        readonly OrderedDictionary<string, JSONNode> dict = new OrderedDictionary<string, JSONNode>();

        /// <summary>A missing key reads as a placeholder that compares equal to null; setting it adds the key.</summary>
        public override JSONNode this[string key]
        {
            get { return dict.TryGetValue(key, out JSONNode node) ? node : new JSONLazyCreator(this, key); }
            set { dict[key] = value; }
        }

        public override int Count { get { return dict.Count; } }
        public IEnumerable<string> Keys { get { return dict.Keys; } }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('{');
            bool first = true;
            foreach (KeyValuePair<string, JSONNode> pair in dict)
            {
                if (!first) sb.Append(',');
                first = false;
                WriteString(sb, pair.Key);
                sb.Append(':');
                if (pair.Value is null) sb.Append("null"); else pair.Value.Write(sb);
            }
            sb.Append('}');
        }
    }
}
