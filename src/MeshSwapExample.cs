/*
 * Spawns one prefab at this object's position on wake: the low-poly one on iPhone, the high-poly
 * one elsewhere.
 */
using UnityEngine;

public class MeshSwapExample : MonoBehaviour {
    public GameObject highPolyObject;
    public GameObject lowPolyObject;

    void Awake() {
        if (Platforms.platform == Platform.iPhone)
            Instantiate(lowPolyObject, transform.position, Quaternion.identity);
        else
            Instantiate(highPolyObject, transform.position, Quaternion.identity);
    }
}
