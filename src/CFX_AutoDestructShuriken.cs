/*
 * Polls the attached particle system every half second after each enable and, once it and all its
 * child systems have finished, either deactivates or destroys the whole game object.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Auto-destruct shuriken.
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {

    /// <summary>
    /// When true, the object is only switched off, so it can be enabled and reused.
    /// </summary>
    public bool OnlyDeactivate;

    void OnEnable() {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive () {
        ParticleSystem ps = GetComponent<ParticleSystem>();

        while(ps != null) {
            yield return new WaitForSeconds(0.5f);
            if(!ps.IsAlive(true)) {
                if(OnlyDeactivate) {
                    gameObject.SetActive(false);
                }
                else {
                    UnityEngine.Object.Destroy(this.gameObject);
                }
                break;
            }
        }
    }
}
