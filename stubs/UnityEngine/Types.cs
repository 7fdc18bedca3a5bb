// Stand-in for the Unity engine (not Unity): values, renderers, the camera, scenes by name, PlayerPrefs in memory.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public static class Random {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf {
        public static float Abs(float f) => System.Math.Abs(f);
    }

    public class Material : Object {
        public Color color;
    }

    public class SkinnedMeshRenderer : Component {
        public Material material;
    }

    public class ParticleSystem : Component {
        public Color startColor;
    }

    public class Camera : Component {
        /// <summary>
        /// Unlike Unity, which returns the first enabled camera tagged MainCamera, this returns the
        /// first camera on any active object.
        /// </summary>
        public static Camera main => GameObject.all.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class HeaderAttribute : System.Attribute {
        public HeaderAttribute(string header) { }
    }

    public static class PlayerPrefs {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) ? (string)v : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;
    }

    namespace SceneManagement {
        public struct Scene {
            public string name;
        }

        public static class SceneManager {
            static string active = "";

            /// <summary>
            /// Only the name changes; unlike Unity, nothing is unloaded and no scene objects are
            /// created.
            /// </summary>
            public static void LoadScene(string sceneName) => active = sceneName;
            public static Scene GetActiveScene() => new Scene { name = active };
        }
    }

    namespace UI {
        public class Text : Component { }
    }
}
