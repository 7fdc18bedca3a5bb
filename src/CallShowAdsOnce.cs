/*
 * Asks the main camera's Service to show an ad each time this object is enabled.
 */
using UnityEngine;

public class CallShowAdsOnce : MonoBehaviour {
    void OnEnable() {
        Camera.main.GetComponent<Service>().CallShowAds();
    }
}
