/*
 * Empty PropertyAttribute subclass used to tag fields, as in SortLayerTest.
 */
using UnityEngine;

namespace UnityToolbag
{
    public class SortingLayerAttribute : PropertyAttribute
    {
    }
}
