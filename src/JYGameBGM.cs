/*
 * Awake stores this component in a static field, replacing any earlier one.
 */
using UnityEngine;

public class JYGameBGM : MonoBehaviour {
    public static JYGameBGM instance;

    void Awake() {
        instance = this;
    }
}
