// Stand-in for SimpleJSON's placeholder node (I2 Localization): a missing key or index, created in its parent when assigned.
using System.Text;

namespace I2.Loc.SimpleJSON
{
    internal class JSONLazyCreator : JSONNode
    {
        readonly JSONNode parent;
        readonly string key;   // set for a missing key
        readonly int index;    // used when key is null
        JSONNode made;

        internal JSONLazyCreator(JSONNode parent, string key) { this.parent = parent; this.key = key; }
        internal JSONLazyCreator(JSONNode parent, int index) { this.parent = parent; this.index = index; }

        public override JSONNode this[string childKey]
        {
            get { return made != null ? made[childKey] : new JSONLazyCreator(this, childKey); }
            set { Make<JSONClass>()[childKey] = value; }
        }

        public override JSONNode this[int childIndex]
        {
            get { return made != null ? made[childIndex] : new JSONLazyCreator(this, childIndex); }
            set { Make<JSONArray>()[childIndex] = value; }
        }

        internal override void SetValue(string text, JSONKind kind)
        {
            if (made != null) made.SetValue(text, kind);
            else Put(made = new JSONData(text, kind));
        }

        // Creates the missing node (once) and puts it in the parent, creating the parent first if it is missing too.
        JSONNode Make<T>() where T : JSONNode, new()
        {
            if (made is null) Put(made = new T());
            return made;
        }

        void Put(JSONNode node)
        {
            if (key != null) parent[key] = node;
            else parent[index] = node;
        }

        internal override void Write(StringBuilder sb) { sb.Append("null"); }
    }
}
