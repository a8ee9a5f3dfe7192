// Stand-in for I2.Loc.SimpleJSON.JSONData (I2 Localization's SimpleJSON): a string, number, bool or null leaf.
using System.Text;

namespace I2.Loc.SimpleJSON
{
    public class JSONData : JSONNode
    {
        string data;
        public JSONKind Kind { get; private set; }

        public JSONData(string value) : this(value, JSONKind.String) { }
        public JSONData(bool value) { AsBool = value; }
        internal JSONData(string text, JSONKind kind) { SetValue(text, kind); }

        /// <summary>
        /// Value is read-only in this stub, while SimpleJSON's JSONData also lets it be set.
        /// </summary>
        public override string Value { get { return data; } }

        internal override void SetValue(string text, JSONKind kind)
        {
            data = text ?? "";
            Kind = kind;
        }

        internal override void Write(StringBuilder sb)
        {
            if (Kind == JSONKind.String) WriteString(sb, data);
            else if (Kind == JSONKind.Null) sb.Append("null");
            else sb.Append(data);
        }
    }
}
