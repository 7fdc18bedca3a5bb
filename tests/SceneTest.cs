/*
 * Base for every scene test. xUnit builds a fresh instance per test and calls Dispose after it.
 * That makes the answers copy a snapshot taken before the test changes anything. Camera() sets up
 * the Service and player, and Make creates objects by path. Parallel runs are disabled because all
 * tests share the same static object list, prefs, call log and answer table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds objects as the scene holds them, and destroys them and restores the activity's answers after each test.
public abstract class SceneTest : IDisposable {
    /// <summary>
    /// Holds only the roots Make created, since destroying a root also removes its children.
    /// </summary>
    readonly List<GameObject> made = new List<GameObject>();
    readonly Dictionary<string, string> answers = new Dictionary<string, string>(AndroidJavaObject.answers);
    protected Service service;
    protected PlayerController player;
    /// <summary>
    /// This is the same list object as AndroidJavaObject.calls, so it reflects calls live.
    /// </summary>
    protected List<string> calls = AndroidJavaObject.calls;
    /// <summary>
    /// Purchases, comments and Budan are read from Coin, while videos, redeem codes and rewards are
    /// read from COINS.
    /// </summary>
    protected int Coin => PlayerPrefs.GetInt("Coin");
    protected int COINS => PlayerPrefs.GetInt("COINS");

    /// <summary>
    /// The object is named Main Camera so that AndroidJavaObject.Call delivers callbacks to its
    /// Service. Components added to this active object run Awake at once. Three materials make
    /// index 2 valid for unlock tests. The call log is cleared last, so only the test's own calls
    /// remain.
    /// </summary>
    protected void Camera() {
        GameObject camera = Make("Main Camera");
        camera.AddComponent<Camera>();
        service = camera.AddComponent<Service>();
        camera.AddComponent<SkinnedMeshRenderer>();
        player = camera.AddComponent<PlayerController>();
        player.cubeMaterial = new[] { new Material(), new Material(), new Material() };
        service.playerController = player;
        calls.Clear();
    }

    /// <summary>
    /// Finds the root among active objects, then each later segment among children, creating what
    /// is missing. For "Canvas/Tips/a", an inactive Tips is still found, because Transform.Find
    /// ignores activity. An inactive root, however, is not found, and a second root is made.
    /// </summary>
    protected GameObject Make(string path) {
        string[] names = path.Split('/');
        GameObject go = GameObject.Find(names[0]);
        if (go == null) made.Add(go = new GameObject(names[0]));
        for (int i = 1; i < names.Length; i++) {
            Transform child = go.transform.Find(names[i]);
            if (child == null) {
                child = new GameObject(names[i]).transform;
                child.SetParent(go.transform);
            }
            go = child.gameObject;
        }
        return go;
    }

    /// <summary>
    /// Only answer keys in the snapshot are written back. PlayerPrefs and static flags persist, so
    /// tests compare coins with a value read before the call.
    /// </summary>
    public void Dispose() {
        made.ForEach(UnityEngine.Object.Destroy);
        foreach (var answer in answers) AndroidJavaObject.answers[answer.Key] = answer.Value;
    }
}
