// Stand-in for the Unity engine (not Unity): the frame loop, coroutines, the physics step and time.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public static class Engine {
        internal static List<Component> starts = new List<Component>();
        static List<(MonoBehaviour owner, IEnumerator routine, float wakeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();

        internal static void Step(MonoBehaviour owner, IEnumerator routine) {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : Time.fixedDeltaTime / 2;
            coroutines.Add((owner, routine, Time.time + wait));
        }

        public static void Run(float seconds) {
            for (int frame = (int)System.Math.Round(seconds / Time.fixedDeltaTime); frame > 0; frame--) {
                Time.time += Time.fixedDeltaTime;
                List<Component> pending = starts.Where(c => c.gameObject.activeInHierarchy).ToList();
                starts.RemoveAll(pending.Contains);
                foreach (Component c in pending) c.Call("Start");

                List<Collider> colliders = GameObject.all.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider>()).ToList();
                // Unlike Unity, which requires overlap, each trigger gets OnTriggerStay every step
                // for every other collider with a rigidbody, whatever their positions.
                foreach (Collider trigger in colliders.Where(c => c.isTrigger))
                    foreach (Collider other in colliders.Where(c => c != trigger && c.attachedRigidbody != null))
                        trigger.gameObject.SendMessage("OnTriggerStay", other);

                var due = coroutines.Where(c => !c.owner.gameObject.activeInHierarchy || Time.time >= c.wakeAt - 0.001f).ToList();
                coroutines.RemoveAll(due.Contains);
                foreach (var c in due)
                    if (c.owner.gameObject.activeInHierarchy) Step(c.owner, c.routine);
            }
        }
    }

    public class WaitForSeconds {
        internal float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public static class Time {
        public static float timeScale = 1f;
        public static float time;
        public static float fixedDeltaTime = 0.02f;
    }

    public class Collider : Component {
        public bool isTrigger;

        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class Rigidbody : Component {
        public float mass = 1f;
        public Vector3 velocity;

        /// <summary>
        /// Unlike Unity, which applies a force during the next physics step, this changes velocity
        /// at once.
        /// </summary>
        public void AddForce(Vector3 force) {
            velocity = velocity + force * (Time.fixedDeltaTime / mass);
        }
    }
}
