/*
 * Awake stores this component in a static field; isGameOver is a plain public flag.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
    public static GameController instance;
    public bool isGameOver;

    void Awake() {
        instance = this;
    }
}
