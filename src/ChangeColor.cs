/*
 * While enabled, gives the skinned mesh a random material every 1.5 seconds and sets the Soap
 * particle start color to match it; a new coroutine starts on each enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeColor : MonoBehaviour {
    public Material[] cubeMaterial;
    public GameObject Soap;

    void OnEnable() {
        
        StartCoroutine(TimerCoroutine());
    }

    IEnumerator TimerCoroutine() {
        int timer = 2;
        // Because timer grows along with i, the loop keeps cycling for as long as the coroutine
        // runs.
        for (int i = 0; i < timer; i++) {
            timer++;
            // Integer Random.Range(0, 9) returns an index from 0 to 8, so cubeMaterial needs at
            // least nine entries.
            gameObject.GetComponent<SkinnedMeshRenderer>().material = cubeMaterial[Random.Range(0, 9)];
            Soap.GetComponent<ParticleSystem>().startColor = gameObject.GetComponent<SkinnedMeshRenderer>().material.color;
            yield return new WaitForSeconds(1.5f);
        }
        yield return new WaitForSeconds(1.5f);
    }
}
