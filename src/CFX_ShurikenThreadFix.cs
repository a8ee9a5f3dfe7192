/*
 * On each enable, stops and clears every particle system on the object and its children, then
 * restarts them all one frame later.
 */
using System.Collections;
using UnityEngine;

public class CFX_ShurikenThreadFix : MonoBehaviour {

    ParticleSystem[] systems;

    private void OnEnable() {
        systems = GetComponentsInChildren<ParticleSystem>();
        foreach(ParticleSystem ps in systems) {
            ps.Stop(true);
            ps.Clear(true);
        }
        StartCoroutine("WaitFrame");
    }

    IEnumerator WaitFrame() {
        yield return null;
        foreach(ParticleSystem ps in systems) {
            ps.Play(true);
        }
    }
}
