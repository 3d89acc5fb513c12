/*
 * Waits as long as sound takes to reach the main camera at 340.29 units per second, plays the
 * sound, then destroys the object timeOut seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ThunderDelay : MonoBehaviour {
    public IEnumerator Start() {
        // For example, 680.58 units away gives a two-second wait.
        if (delaySound) yield return new WaitForSeconds(
            Vector3.Distance(
                GameObject.FindWithTag("MainCamera").transform.position,
                this.transform.position
            )/340.29f
        );
        this.audio.Play();
        Destroy(this.gameObject, timeOut);
    }

    public bool delaySound = true;
    public float timeOut = 6.0f;
}
