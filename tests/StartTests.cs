/*
 * Checks the start scenes. On Loading, with tips built as the Canvas holds them, exactly one of
 * four texts is shown once enabled. The scene stays Loading at 2.9 s and switches by 3.1 s to
 * MainUI or MainUI2, depending on the UI type the activity reports. On Main, one engine step with
 * the menu's Play Button in place must run every pending Start without throwing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartTests : SceneTest {
    [Theory]
    [InlineData("1", "MainUI")]
    [InlineData("2", "MainUI2")]
    public void LoadingShowsOneTipThenLoadsTheMainUIOfItsType(string uiType, string scene) {
        AndroidJavaObject.answers["get_UI_Type"] = uiType;
        SceneManager.LoadScene("Loading");
        Camera();
        GameObject tips = Make("Canvas/Tips");
        // Tips is inactive while changeText is added and its texts are built, so its Awake and
        // OnEnable run only on activation, with a to d set.
        tips.SetActive(false);
        changeText tip = tips.AddComponent<changeText>();
        Text[] texts = "abcd".Select(name => Make("Canvas/Tips/" + name).AddComponent<Text>()).ToArray();
        tip.a = texts[0]; tip.b = texts[1]; tip.c = texts[2]; tip.d = texts[3];
        tips.SetActive(true);

        Assert.Single(texts, text => text.gameObject.activeSelf);
        // 2.9 s is 145 steps, before the switch. Adding 0.2 s brings the total to 160 steps, 3.2
        // s.
        Engine.Run(2.9f);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MainSceneStartFindsThePlayButton() {
        SceneManager.LoadScene("Main");
        Make("Canvas/[MENU]/Play Button");
        Camera();
        // One step calls Start on each pending component whose object is still active; the test
        // passes if none throws.
        Engine.Run(0.02f);
    }
}
