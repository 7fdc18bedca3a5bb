/*
 * Awake stores the instance. ShowRewardUI adds the reward to the COINS pref, counting from 0 when
 * it is unset, and then activates rewardPanel, which must be assigned first.
 */
using UnityEngine;

public class RewardUIManager : MonoBehaviour {
    public static RewardUIManager instance;
    public GameObject rewardPanel;

    void Awake() {
        instance = this;
    }

    public void ShowRewardUI(int reward) {
        PlayerPrefs.SetInt("COINS", PlayerPrefs.GetInt("COINS", 0) + reward);
        rewardPanel.SetActive(true);
    }
}
