// The start: plays Unity's part when the game is launched on the Loading scene.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.LoadScene("Loading");

// The camera is named Main Camera because AndroidJavaObject.Call sends the SDK's answers to the
// object found by that name, and Service receives them there.
GameObject camera = new GameObject("Main Camera");
camera.AddComponent<Camera>();
camera.AddComponent<Service>();

GameObject canvas = new GameObject("Canvas");
GameObject tips = new GameObject("Tips");
tips.transform.SetParent(canvas.transform);
// Tips stays inactive until its four texts are assigned, so changeText's Awake and OnEnable see
// them set.
tips.SetActive(false);
changeText tip = tips.AddComponent<changeText>();
Text[] texts = new Text[4];
for (int i = 0; i < 4; i++) {
    GameObject text = new GameObject("Tip " + (char)('A' + i));
    text.transform.SetParent(tips.transform);
    texts[i] = text.AddComponent<Text>();
}
tip.a = texts[0]; tip.b = texts[1]; tip.c = texts[2]; tip.d = texts[3];
tips.SetActive(true);

// 3.5 s is 175 steps of 0.02 s. That passes the point, between 2.9 and 3.1 s in StartTests, where
// the scene leaves Loading.
Engine.Run(3.5f);

System.Console.WriteLine("Tip shown: " + string.Join(", ", texts.Where(t => t.gameObject.activeSelf).Select(t => t.gameObject.name)));
System.Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
