/*
 * Awake stores this component in the static Instance field. GetRandomReward passes the maximum
 * plus one, because Range excludes its upper bound, so the defaults give 20 to 100 inclusive.
 */
using UnityEngine;

namespace SgLib {
    public class DailyRewardController : MonoBehaviour {
        public static DailyRewardController Instance;
        public int minRewardValue = 20;
        public int maxRewardValue = 100;

        void Awake() {
            Instance = this;
        }

        public int GetRandomReward() {
            return Random.Range(minRewardValue, maxRewardValue + 1);
        }
    }
}
