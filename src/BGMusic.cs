/*
 * Awake stores this component in a static field, replacing any earlier one.
 */
using UnityEngine;

public class BGMusic : MonoBehaviour {
    public static BGMusic instance;

    void Awake() {
        instance = this;
    }
}
