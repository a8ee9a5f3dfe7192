// Stand-in for Soomla.Store.PurchaseType (Soomla Store): how an item is paid for.
namespace Soomla.Store
{
    public abstract class PurchaseType
    {
    }
}
