/*
 * Spins the object every frame at speed degrees per second.
 */
using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour {

    public Vector3 speed = new Vector3 (0, 40, 0);

    private void Update () {
        transform.Rotate(speed * Time.deltaTime);
    }
}
