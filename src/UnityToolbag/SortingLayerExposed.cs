/*
 * Empty MonoBehaviour, listed under UnityToolbag in Unity's Add Component menu.
 */
using UnityEngine;

namespace UnityToolbag
{
    [AddComponentMenu("UnityToolbag/SortingLayerExposed")]
    public class SortingLayerExposed : MonoBehaviour
    {
    }
}
