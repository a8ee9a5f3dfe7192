// Stand-in for I2.Loc.SimpleJSON.JSONNode (I2 Localization's SimpleJSON): a JSON value with string/int indexers.
using System.Globalization;
using System.Text;

namespace I2.Loc.SimpleJSON
{
    public enum JSONKind { String, Number, Bool, Null }

    public abstract class JSONNode
    {
        // Missing keys and indexes give a placeholder that compares equal to null and becomes real when assigned.
        public virtual JSONNode this[string key] { get { return null; } set { } }
        public virtual JSONNode this[int index] { get { return null; } set { } }
        public virtual int Count { get { return 0; } }

        public virtual string Value { get { return ""; } }

        // Changes a leaf in place (JSONData) or creates it where it is missing (placeholder); containers ignore it.
        internal virtual void SetValue(string text, JSONKind kind) { }

        public int AsInt
        {
            get { return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0; }
            set { SetValue(value.ToString(CultureInfo.InvariantCulture), JSONKind.Number); }
        }

        public float AsFloat
        {
            get { return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0f; }
            set { SetValue(value.ToString(CultureInfo.InvariantCulture), JSONKind.Number); }
        }

        public bool AsBool
        {
            get { return bool.TryParse(Value, out bool v) ? v : !string.IsNullOrEmpty(Value); }
            set { SetValue(value ? "true" : "false", JSONKind.Bool); }
        }

        public static implicit operator JSONNode(string s) { return s == null ? null : new JSONData(s); }
        public static implicit operator string(JSONNode d) { return d == null ? null : d.Value; }

        public static bool operator ==(JSONNode a, object b)
        {
            // Two placeholders compare equal in this stub, while SimpleJSON's own operator matches
            // a placeholder only against a null right-hand side.
            bool aNull = a is null || a is JSONLazyCreator, bNull = b is null || b is JSONLazyCreator;
            return (aNull && bNull) || ReferenceEquals(a, b);
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return this == obj; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        internal abstract void Write(StringBuilder sb);

        internal static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
