/*
 * Stores an int array as a single comma-joined string pref and reads it back by splitting and
 * parsing, so {1,0,2} is kept as "1,0,2". A missing entry yields defaultSize copies of
 * defaultValue. A stored list keeps its own length whatever defaultSize is, and a non-number part
 * makes int.Parse throw.
 */
using UnityEngine;

public class PlayerPrefsExtend {
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize) {
        string value = PlayerPrefs.GetString(key, "");
        if (value == "") {
            int[] intArray = new int[defaultSize];
            for (int i = 0; i < defaultSize; i++) {
                intArray[i] = defaultValue;
            }
            return intArray;
        }
        return System.Array.ConvertAll(value.Split(','), int.Parse);
    }

    public static void SetIntArray(string key, int[] intArray) {
        PlayerPrefs.SetString(key, string.Join(",", intArray));
    }
}
