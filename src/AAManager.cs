/*
 * Awake stores this component in a static field, replacing any earlier one.
 */
using UnityEngine;

public class AAManager : MonoBehaviour {
    public static AAManager instance;

    void Awake() {
        instance = this;
    }
}
