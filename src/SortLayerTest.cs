/*
 * Holds two sorting-layer-tagged fields, one stored as int, one as string.
 */
using UnityEngine;
using UnityToolbag;

public class SortLayerTest : MonoBehaviour
{
    [SortingLayer]
    public int sortLayer1;

    [SortingLayer]
    public string sortLayer2;
}
