/*
 * Exercises Service's exit and back-to-menu actions, then reads the active scene name and looks
 * for the manager objects with GameObject.Find. Each theory row pairs a starting scene with the
 * scene expected next and, where given, the manager object expected to be gone. The other tests
 * cover exits handed to the activity as gameExit(), exits held back by game-over flags, and the
 * Back component's three buttons. SceneTest removes the objects and restores the activity's
 * answers after each case.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BackTests : SceneTest {
    /// <summary>
    /// Each manager is added to an active root, so its Awake sets the static instance at once.
    /// </summary>
    void Managers() {
        Make("BGMusic").AddComponent<BGMusic>();
        Make("AAManager").AddComponent<AAManager>();
        Make("JYGameBGM").AddComponent<JYGameBGM>();
        Make("GameController").AddComponent<GameController>();
    }

    [Theory]
    [InlineData("Main_ST", "MainUI", "BGMusic")]
    [InlineData("Main_Fly", "MainUI2", null)]
    [InlineData("NewFlyBoyGirl", "MainUI2", null)]
    [InlineData("Menu_HCR", "MainUI", "AAManager")]
    [InlineData("JYMainMenu", "MainUI", "JYGameBGM")]
    [InlineData("MainMenu", "MainMenu", "BGMusic")]
    [InlineData("EnterName", "HappyMain", "BGMusic")]
    [InlineData("1PlayerModeMenu", "BuddyMainMenu", null)]
    [InlineData("2PlayerModeMenu", "BuddyMainMenu", null)]
    public void GameExitGoesBackByScene(string scene, string next, string destroyed) {
        // Every row runs with UI type 2. Under it, Main_Fly and NewFlyBoyGirl are expected to lead
        // to MainUI2, while Main_ST still leads to MainUI.
        AndroidJavaObject.answers["get_UI_Type"] = "2";
        Camera();
        Managers();
        SceneManager.LoadScene(scene);
        service.GameExit();
        Assert.Equal(next, SceneManager.GetActiveScene().name);
        // A null column checks the scene only. Removed objects leave GameObject.all, so Find
        // returns null for them.
        if (destroyed != null) Assert.Null(GameObject.Find(destroyed));
    }

    [Theory]
    [InlineData("HappyMain")]
    [InlineData("MainUI")]
    public void GameExitLeavesTheGameFromItsMenus(string scene) {
        Camera();
        SceneManager.LoadScene(scene);
        service.GameExit();
        // No managers are built here, and the exit is expected to end with a call carrying no
        // arguments, recorded with empty parentheses.
        Assert.Equal("gameExit()", calls.Last());
    }

    [Fact]
    public void GameExitWaitsWhileAGameIsOver() {
        Camera();
        Managers();
        GameController.instance.isGameOver = true;
        SceneManager.LoadScene("Main_Fly");
        service.GameExit();
        Assert.Equal("Main_Fly", SceneManager.GetActiveScene().name);

        // Here affichscore alone keeps buddytoss; adding Global_Sky.GameOver lets the exit reach
        // Main_ST.
        SceneManager.LoadScene("buddytoss");
        TapTostart.affichscore = true;
        service.GameExit();
        Assert.Equal("buddytoss", SceneManager.GetActiveScene().name);
        Global_Sky.GameOver = true;
        service.GameExit();
        Assert.Equal("Main_ST", SceneManager.GetActiveScene().name);
        // These are statics that outlive the test, so they are cleared here. Exiting with both
        // false also reaches Main_ST.
        Global_Sky.GameOver = TapTostart.affichscore = false;
        SceneManager.LoadScene("buddytoss");
        service.GameExit();
        Assert.Equal("Main_ST", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BackButtonsReturnToTheMainUI() {
        Camera();
        Managers();
        // Make builds Canvas and then Back under it. Back is given this camera's Service so its
        // buttons act through it.
        Back back = Make("Canvas/Back").AddComponent<Back>();
        back.service = service;
        SceneManager.LoadScene("Menu_HCR");
        back.BackToMainUI();
        Assert.Equal("MainUI", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("AAManager"));
        back.BackMainUI();
        Assert.Null(GameObject.Find("JYGameBGM"));
        // Only BaMainUI's destination is checked against UI type 2, which it is expected to turn
        // into MainUI2.
        AndroidJavaObject.answers["get_UI_Type"] = "2";
        back.BaMainUI();
        Assert.Equal("MainUI2", SceneManager.GetActiveScene().name);
    }
}
