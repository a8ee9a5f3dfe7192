// Stand-in for Soomla.Store.VirtualCategory (Soomla Store): a group of goods; the game's assets declare none.
namespace Soomla.Store
{
    public class VirtualCategory
    {
    }
}
