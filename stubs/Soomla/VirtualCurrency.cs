// Stand-in for Soomla.Store.VirtualCurrency (Soomla Store).
namespace Soomla.Store
{
    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }
}
