// Stand-in for Soomla.Store.VirtualItemNotFoundException (Soomla Store).
using System;

namespace Soomla.Store
{
    public class VirtualItemNotFoundException : Exception
    {
        public VirtualItemNotFoundException(string lookupBy, string lookupVal)
            : base("Virtual item was not found when looking up with " + lookupBy + "=" + lookupVal) { }
    }
}
