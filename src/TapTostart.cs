/*
 * A static flag only; no instance is needed to read it.
 */
using UnityEngine;

public class TapTostart : MonoBehaviour {
    public static bool affichscore;
}
