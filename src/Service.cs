/*
 * Links the game to its host Android activity through UnityPlayer.currentActivity: each Call
 * method invokes one named Java method, and each Get method that takes a string parses it with
 * bool.Parse or int.Parse and stores the result in GlobalValue, in PlayerPrefs or in scene UI.
 * Purchases, videos and comment dialogs each keep a static code that is set just before the Java
 * call, so the matching Get handler knows what to grant and then resets that code to 99. GameExit
 * chooses a target scene or a native exit from the active scene's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Service : MonoBehaviour {
    public static Service instance;

    /// <summary>
    /// Code of the purchase awaiting a result, shared by every Service instance because it is
    /// static: CallPayN or GetBudanCallback sets it, GetPayCallback reads it, and 99 means none is
    /// pending.
    /// </summary>
    static int order_num = 99;
    public PlayerController playerController;
    /// <summary>
    /// Video code that GetVideoCallback reads; 99 means none is pending.
    /// </summary>
    public static int order_num1 = 99;
    /// <summary>
    /// Comment-dialog code that GetCmCallback reads; 99 means none is pending.
    /// </summary>
    public static int order_num2 = 99;
    public static int order_num3 = 99;
    public static bool UnityEditor;

    #region 金币获取

    /// <summary>
    /// Scratch total that is computed from PlayerPrefs just before each write back.
    /// </summary>
    int _Coin = 0;

    #endregion

    GameObject BackBtn, GW_GAME_SELECT, Menu, EndGameUI, BackMainmenuButton;
    GameObject WinPanel, LosePanel;

    /// <summary>
    /// 从其他场景返回Loading初始化UI样式
    /// </summary>
    void Awake() {
        // GetPayCallback writes index 0 and GetCmCallback writes index 6, so the loaded array
        // needs at least seven entries.
        GlobalValue.TheRecordNumber = PlayerPrefsExtend.GetIntArray("TheRecordNumber", 0, 10); //解锁标记

        // Time.timeScale persists across scene loads, so it is reset to normal speed here.
        Time.timeScale = 1f;

        // Asks whether the video and comment buttons should show; the answers arrive through
        // GetValueOfVideoCallback and GetValueOfCommentCallback.
        CallVideoAppeared();
        CallCommentAppeared();

        // In Loading, the UI type is also requested; it later decides between MainUI and MainUI2.
        if (SceneManager.GetActiveScene().name == "Loading") {
            CallUIType();
        }
    }


    void Start() {
        if (SceneManager.GetActiveScene().name == "Main") {
            // If no Canvas exists in Main, obj is null and the next line throws.
            GameObject obj = GameObject.Find("Canvas");
            EndGameUI = obj.transform.Find("[MENU]/Play Button").gameObject;
        }
    }

    //支付回调
    public void CallPay1(int index) {
        // Each CallPay variant stores its own code in order_num before SDKPay, so GetPayCallback
        // can tell which pack was bought; index is passed through unchanged.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        order_num = 1;
        jo.Call("SDKPay", index, order_num);
    }

    public void CallPay2(int index) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        order_num = 2;
        jo.Call("SDKPay", index, order_num);
    }

    public void CallPay3(int index) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        order_num = 3;
        jo.Call("SDKPay", index, order_num);
    }

    public void CallPay4(int index) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        order_num = 4;
        jo.Call("SDKPay", index, order_num);
    }

    public void CallPay5(int index) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        order_num = 5;
        jo.Call("SDKPay", index, order_num);
    }

    public void CallPay9(int index) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Code 9 has no branch in GetPayCallback, so a successful result only resets order_num to
        // 99.
        order_num = 9;
        jo.Call("SDKPay", index, order_num);
    }

    public void GetPayCallback(string str) {
        //Load Your Reward

        bool value = bool.Parse(str);
        // str must read true or false, in any case, or bool.Parse throws; a false result grants
        // nothing and leaves order_num pending.
        if (value) {
            if (order_num == 1) {
                // Code 1 adds 500 to Coin, sets unlock flag 0, saves the whole array and hides
                // Buy1; if that shop path isn't in the hierarchy, Find returns null and the line
                // throws.
                _Coin = PlayerPrefs.GetInt("Coin", 0) + 500;
                PlayerPrefs.SetInt("Coin", _Coin);
                GlobalValue.TheRecordNumber[0] = 1;

                PlayerPrefsExtend.SetIntArray("TheRecordNumber", GlobalValue.TheRecordNumber);
                GameObject.Find("Canvas").transform.Find("MainMenuBackground/Shop/MainMenuShop(Clone)/Commodity1/Buy1").gameObject.SetActive(false);

            }
            else if ((order_num == 2)) {
                _Coin = PlayerPrefs.GetInt("Coin", 0) + 1000;
                PlayerPrefs.SetInt("Coin", _Coin);
            }
            else if ((order_num == 3)) {
                _Coin = PlayerPrefs.GetInt("Coin", 0) + 5000;
                PlayerPrefs.SetInt("Coin", _Coin);
            }
            else if ((order_num == 4)) {
                _Coin = PlayerPrefs.GetInt("Coin", 0) + 10000;
                PlayerPrefs.SetInt("Coin", _Coin);
            }
            else if ((order_num == 5)) {
                _Coin = PlayerPrefs.GetInt("Coin", 0) + 20000;
                PlayerPrefs.SetInt("Coin", _Coin);
            }
            // Resetting after every successful result, including unmatched codes, means a repeated
            // true result grants nothing.
            order_num = 99;
        }
    }

    //界面显示
    public void CallInMenu() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("in_Maps_Screen");
    }

    public void CallInGame() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("in_Game_Screen");
    }

    //震动
    public void CallShowPhoneShake(int a) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        order_num3 = a;
        jo.Call("show_Phone_Vibrator", order_num3);
    }

    public void CallVideo(int num) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Records which reward the video is for; GetVideoCallback grants it only on a true result.
        order_num1 = num;
        jo.Call("show_Inter_Video_Ad", order_num1);
    }

    public void GetVideoCallback(string str) {
        //Load Your Reward
        bool value = bool.Parse(str);
        if (value) {
            // Code 1 adds 500 to COINS; code 3 marks the material at ColorIndex as unlocked under
            // a key such as cubeMaterial4 and refreshes playerController; code 2 shows a daily
            // reward.
            if (order_num1 == 1) {
                _Coin = PlayerPrefs.GetInt("COINS", 0) + 500;
                PlayerPrefs.SetInt("COINS", _Coin);
            }
            else if (order_num1 == 3) {
                print("jiesuo");
                PlayerPrefs.SetInt("cubeMaterial" + PlayerPrefs.GetInt("ColorIndex"), 1);
                // playerController must be assigned in the inspector for this branch.
                playerController.IsUnlock(PlayerPrefs.GetInt("ColorIndex"));
            }
            else if (order_num1 == 2) {
                int reward = SgLib.DailyRewardController.Instance.GetRandomReward();

                // Integer division rounds a non-negative reward down to a multiple of 5, so 23
                // becomes 20.
                int num = reward / 5 * 5;

                RewardUIManager.instance.ShowRewardUI(num);
            }
            order_num1 = 99;
        }
    }

    public void CallComment(int num) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Records which reward the comment dialog is for, to be checked by GetCmCallback.
        order_num2 = num;
        jo.Call("show_Cm_Dialog", order_num2);
    }

    public void GetCmCallback(string str) {
        bool value = bool.Parse(str);
        if (value) {
            if (order_num2 == 1) {
                _Coin = PlayerPrefs.GetInt("Coin", 0) + 5000;
                PlayerPrefs.SetInt("Coin", _Coin);
            }
            else if (order_num2 == 2) {
                // Code 2 needs MainUIManager.instance to be set; it hides Game3Lock and saves
                // unlock flag 6.
                MainUIManager.instance.Game3Lock.SetActive(false);
                GlobalValue.TheRecordNumber[6] = 1;
                PlayerPrefsExtend.SetIntArray("TheRecordNumber", GlobalValue.TheRecordNumber);
            }
            order_num2 = 99;

            CallCommentAppeared();//再次判断金币满额
        }
    }

    public void CallVideoAppeared() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The answer is stored by GetValueOfVideoCallback.
        jo.Call("get_Show_Video_Button");
    }

    public void GetValueOfVideoCallback(string str) {
        // int.Parse throws on text that isn't an integer; the parsed value is stored as it is.
        int value = int.Parse(str);
        GlobalValue.VideoAppear = value;
    }

    public void CallCommentAppeared() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("get_Show_Cm_Button");
    }

    public void GetValueOfCommentCallback(string str) {
        int value = int.Parse(str);
        GlobalValue.CommentAppear = value;
    }

    /// <summary>
    /// 充值功能
    /// </summary>
    public void CallCdkey() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("show_Ex_Dialog");
    }

    public void GetEx_ID(string str) {
        //Load Your Reward
        //1-10 对应 500-5000金币
        int value = int.Parse(str);
        // Code n adds n × 500 to COINS, so 4 adds 2000; the total is written once after the chain.
        if (value == 1) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 500;
        }
        else if (value == 2) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 1000;
        }
        else if (value == 3) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 1500;
        }
        else if (value == 4) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 2000;
        }
        else if (value == 5) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 2500;
        }
        else if (value == 6) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 3000;
        }
        else if (value == 7) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 3500;
        }
        else if (value == 8) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 4000;
        }
        else if (value == 9) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 4500;
        }
        else if (value == 10) {
            _Coin = PlayerPrefs.GetInt("COINS", 0) + 5000;
        }
        PlayerPrefs.SetInt("COINS", _Coin);
    }

    /// <summary>
    /// 获取/不累加拉取信息
    /// </summary>
    public void CallGetNoTest_BL() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The answer is stored in GlobalValue.GetNoTest_BL by GetPercentCallback.
        jo.Call("get_NoTest_BL");
    }

    public void GetPercentCallback(string str) {
        int value = int.Parse(str);
        GlobalValue.GetNoTest_BL = value;
    }

    public void CallBudan() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("check_Budan_Now");
    }

    public void GetBudanCallback(string str) {
        int value = int.Parse(str);
        // A nonzero value is treated as a purchase code: it goes into order_num, and
        // GetPayCallback runs with true, granting the pack as a completed purchase would; 0 grants
        // nothing.
        if (value != 0) {
            order_num = value;
            GetPayCallback("true");
        }
    }

    /// <summary>
    /// 获取开启广告的等级
    /// </summary>
    public void CallShowAdsLevel() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The answer is stored in GlobalValue.GetShowAdsLevel by GetShowAdsLevel.
        jo.Call("get_Show_Ad_Level");
    }

    public void GetShowAdsLevel(string str) {
        int value = int.Parse(str);
        GlobalValue.GetShowAdsLevel = value;
    }

    /// <summary>
    /// 调用广告
    /// </summary>
    public void CallShowAds() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("show_Inter_Ad");
    }

    /// <summary>
    /// 重复发送验证
    /// </summary>
    public void CallCheckAgain() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("checkSendFlag_Again");
    }

    /// <summary>
    /// 调用弹窗
    /// </summary>
    /// <param name="str0">弹窗内容</param>
    public void CallShowToast(string str0) {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("showToast", str0);
    }

    public void GameExit() {
        // Branches are tested in order on the active scene name; a name that matches none, or
        // Main_Fly after game over, does nothing.
        if (SceneManager.GetActiveScene().name == "Main_ST") {
            Destroy(BGMusic.instance.gameObject);
            SceneManager.LoadScene("MainUI");
        }
        else if (SceneManager.GetActiveScene().name == "Main_Fly" && !GameController.instance.isGameOver) {
            // The branch reads whatever GlobalValue.UITypeAppear holds at this moment, since it
            // changes only when GetUIType runs; a value other than 1 or 2 loads no scene.
            CallUIType();
            if (GlobalValue.UITypeAppear == 1) {
                SceneManager.LoadScene("MainUI");
            }
            else if (GlobalValue.UITypeAppear == 2) {
                SceneManager.LoadScene("MainUI2");
            }
        }
        else if (SceneManager.GetActiveScene().name == "NewFlyBoyGirl") {
            CallUIType();
            if (GlobalValue.UITypeAppear == 1) {
                SceneManager.LoadScene("MainUI");
            }
            else if (GlobalValue.UITypeAppear == 2) {
                SceneManager.LoadScene("MainUI2");
            }
        }
        else if (SceneManager.GetActiveScene().name == "Menu_HCR") {
            SceneManager.LoadScene("MainUI");
            Destroy(AAManager.instance.gameObject);
        }
        else if (SceneManager.GetActiveScene().name == "JYMainMenu") {
            Destroy(JYGameBGM.instance.gameObject);
            SceneManager.LoadScene("MainUI");

        }
        else if (SceneManager.GetActiveScene().name == "HappyMain") {
            // From HappyMain, exiting is left to the activity's gameExit.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("gameExit");
        }
        else if ((SceneManager.GetActiveScene().name == "buddytoss") && Global_Sky.GameOver) {
            // In buddytoss, either a game over or the score not being shown leads back to Main_ST.
            SceneManager.LoadScene("Main_ST");
        }
        else if ((SceneManager.GetActiveScene().name == "buddytoss") && !TapTostart.affichscore) {
            SceneManager.LoadScene("Main_ST");
        }
        else if (SceneManager.GetActiveScene().name == "MainMenu") {
            // MainMenu only destroys the BGMusic object and loads no scene.
            Destroy(BGMusic.instance.gameObject);

        }
        else if (SceneManager.GetActiveScene().name == "EnterName") {
            Destroy(BGMusic.instance.gameObject);
            SceneManager.LoadScene("HappyMain");
        }
        else if (SceneManager.GetActiveScene().name == "1PlayerModeMenu" || SceneManager.GetActiveScene().name == "2PlayerModeMenu") {
            SceneManager.LoadScene("BuddyMainMenu");
        }

        else if (SceneManager.GetActiveScene().name == "MainUI" || SceneManager.GetActiveScene().name == "MainUI2") {
            // From either main UI scene, the activity handles the exit.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("gameExit");
        }
    }

    //打开交叉推广
    public void OpenMoreGame() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("JD_MoreGame");
    }

    //切换ui
    public void CallUIType() {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The reply reaches GlobalValue.UITypeAppear only through GetUIType.
        jo.Call("get_UI_Type");
    }

    public void GetUIType(string str) {
        int value = int.Parse(str);
        GlobalValue.UITypeAppear = value;
    }

    public void OpenInfo() {
        // Shows the Information child of Canvas when it exists; if Canvas itself is missing, obj
        // is null and the next line throws.
        GameObject obj = GameObject.Find("Canvas");
        Transform infopage = obj.transform.Find("Information");
        if (infopage != null)
            infopage.gameObject.SetActive(true);
    }
}
