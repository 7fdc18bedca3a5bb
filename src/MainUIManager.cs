/*
 * Awake stores this component in a static field beside its Game3Lock reference.
 */
using UnityEngine;

public class MainUIManager : MonoBehaviour {
    public static MainUIManager instance;
    public GameObject Game3Lock;

    void Awake() {
        instance = this;
    }
}
