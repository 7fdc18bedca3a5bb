/*
 * IsUnlock sets the renderer's material to cubeMaterial[index] only when the pref named
 * cubeMaterial followed by the index holds 1.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
    public Material[] cubeMaterial;

    public void IsUnlock(int index) {
        if (PlayerPrefs.GetInt("cubeMaterial" + index) == 1) {
            GetComponent<SkinnedMeshRenderer>().material = cubeMaterial[index];
        }
    }
}
