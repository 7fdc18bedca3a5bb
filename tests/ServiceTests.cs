/*
 * Calls Service's entry points with the camera in place and checks two things: the calls recorded
 * in AndroidJavaObject.calls, and the effects of the canned answers sent back. Those effects are
 * coin grants under Coin or COINS, unlock flags in the comma list TheRecordNumber, hidden buttons
 * and locks, and GlobalValue fields. Tests change individual answers and rely on SceneTest.Dispose
 * to restore them. Coin checks use differences from a reading taken just before, since prefs carry
 * over between tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests : SceneTest {
    /// <summary>
    /// The whole chain is created by Make. The first paid order is expected to deactivate the last
    /// object in it.
    /// </summary>
    const string Buy1 = "Canvas/MainMenuBackground/Shop/MainMenuShop(Clone)/Commodity1/Buy1";

    [Fact]
    public void UnpaidPurchaseGrantsNothing() {
        Camera();
        GameObject buy = Make(Buy1);
        int before = Coin;
        service.CallPay1(3);
        Assert.Equal("SDKPay(3, 1)", calls.Last());
        Assert.Equal(before, Coin);
        Assert.True(buy.activeSelf);
    }

    [Fact]
    public void PaidOrdersAddCoinsAndTheFirstUnlocks() {
        PlayerPrefs.SetString("TheRecordNumber", "");
        Camera();
        GameObject buy = Make(Buy1);
        AndroidJavaObject.answers["SDKPay"] = "true";
        // Row i calls pays[i](i) and expects SDKPay(i, order) plus that Coin gain. For example, i
        // = 2 calls CallPay3 and expects "SDKPay(2, 3)" and +5000, while CallPay9 grants nothing.
        Action<int>[] pays = { service.CallPay1, service.CallPay2, service.CallPay3, service.CallPay4, service.CallPay5, service.CallPay9 };
        int[] orders = { 1, 2, 3, 4, 5, 9 };
        int[] gains = { 500, 1000, 5000, 10000, 20000, 0 };
        for (int i = 0; i < pays.Length; i++) {
            int before = Coin;
            pays[i](i);
            Assert.Equal($"SDKPay({i}, {orders[i]})", calls.Last());
            Assert.Equal(gains[i], Coin - before);
        }
        // Only checked after all six orders: Buy1 is hidden and unlock slot 0 holds 1.
        Assert.False(buy.activeSelf);
        Assert.Equal(1, PlayerPrefsExtend.GetIntArray("TheRecordNumber", 0, 10)[0]);
    }

    [Fact]
    public void BudanGrantsAWaitingOrderAsPaid() {
        Camera();
        int before = Coin;
        service.CallBudan();
        Assert.Equal(before, Coin);
        AndroidJavaObject.answers["check_Budan_Now"] = "3";
        service.CallBudan();
        Assert.Equal(5000, Coin - before);
    }

    [Fact]
    public void WatchedVideosReward() {
        Camera();
        int before = COINS;
        // Video 1 with the default answer true is expected to add 500 to COINS.
        service.CallVideo(1);
        Assert.Equal(500, COINS - before);

        // With ColorIndex 2 locked, video 3 is expected to unlock it. PlayerController.IsUnlock
        // then puts the very array element on the renderer, hence Assert.Same.
        PlayerPrefs.SetInt("ColorIndex", 2);
        PlayerPrefs.SetInt("cubeMaterial2", 0);
        service.CallVideo(3);
        Assert.Equal(1, PlayerPrefs.GetInt("cubeMaterial2"));
        Assert.Same(player.cubeMaterial[2], player.GetComponent<SkinnedMeshRenderer>().material);

        // Both managers are added to an active object, so their Awake sets the static instances
        // before video 2 is played.
        GameObject managers = Make("Managers");
        managers.AddComponent<SgLib.DailyRewardController>();
        RewardUIManager rewardUI = managers.AddComponent<RewardUIManager>();
        rewardUI.rewardPanel = Make("Managers/Reward");
        rewardUI.rewardPanel.SetActive(false);
        before = COINS;
        service.CallVideo(2);
        // With the default bounds of 20 and 100, the gain is expected to lie in that range and to
        // be a multiple of 5. The reward panel is expected to be shown.
        Assert.InRange(COINS - before, 20, 100);
        Assert.Equal(0, (COINS - before) % 5);
        Assert.True(rewardUI.rewardPanel.activeSelf);
    }

    [Fact]
    public void UnwatchedVideoGivesNothing() {
        Camera();
        // A false answer from the video call means the ad was not watched, and COINS is expected
        // to stay the same.
        AndroidJavaObject.answers["show_Inter_Video_Ad"] = "false";
        int before = COINS;
        service.CallVideo(1);
        Assert.Equal(before, COINS);
    }

    [Fact]
    public void CommentRewardsThenAsksAgainForTheButton() {
        PlayerPrefs.SetString("TheRecordNumber", "");
        Camera();
        int before = Coin;
        service.CallComment(1);
        Assert.Equal(5000, Coin - before);
        // The sequence is exact because Camera() cleared the log: the dialog request with argument
        // 1, then a query for the button's state.
        Assert.Equal(new[] { "show_Cm_Dialog(1)", "get_Show_Cm_Button()" }, calls);

        GameObject game3Lock = Make("Canvas/Game3Lock");
        // MainUIManager's Awake sets its instance right away. Comment 2 is then expected to hide
        // Game3Lock and set unlock slot 6 to 1.
        Make("Canvas").AddComponent<MainUIManager>().Game3Lock = game3Lock;
        service.CallComment(2);
        Assert.False(game3Lock.activeSelf);
        Assert.Equal(1, PlayerPrefsExtend.GetIntArray("TheRecordNumber", 0, 10)[6]);
    }

    [Fact]
    public void RedeemCodeOpensTheDialogAndCodesAddCoins() {
        Camera();
        int before = COINS;
        // Opening the redeem dialog grants nothing by itself.
        service.CallCdkey();
        Assert.Equal("show_Ex_Dialog()", calls.Last());
        Assert.Equal(before, COINS);
        for (int n = 1; n <= 10; n++) {
            before = COINS;
            // Code n is expected to add 500 × n, so "4" gives 2000.
            service.GetEx_ID(n.ToString());
            Assert.Equal(500 * n, COINS - before);
        }
    }

    [Fact]
    public void SdkValuesAreStored() {
        Camera();
        // Distinct answers 2 to 6 make a value stored in the wrong GlobalValue field show up as a
        // mismatch.
        AndroidJavaObject.answers["get_Show_Video_Button"] = "2";
        AndroidJavaObject.answers["get_Show_Cm_Button"] = "3";
        AndroidJavaObject.answers["get_NoTest_BL"] = "4";
        AndroidJavaObject.answers["get_Show_Ad_Level"] = "5";
        AndroidJavaObject.answers["get_UI_Type"] = "6";
        service.CallVideoAppeared();
        service.CallCommentAppeared();
        service.CallGetNoTest_BL();
        service.CallShowAdsLevel();
        service.CallUIType();
        Assert.Equal(new[] { 2, 3, 4, 5, 6 }, new[] { GlobalValue.VideoAppear, GlobalValue.CommentAppear, GlobalValue.GetNoTest_BL, GlobalValue.GetShowAdsLevel, GlobalValue.UITypeAppear });
    }

    [Fact]
    public void AdsAndPhoneCallsReachTheActivity() {
        Camera();
        service.CallShowAds();
        GameObject ad = Make("Canvas/Ad");
        ad.SetActive(false);
        // The component is added while the object is inactive, so its Awake and OnEnable run on
        // activation. With no engine step run, that is where the second show_Inter_Ad() is
        // expected to come from.
        ad.AddComponent<CallShowAdsOnce>();
        ad.SetActive(true);
        service.CallInMenu();
        service.CallInGame();
        service.CallShowPhoneShake(7);
        service.CallShowToast("hi");
        service.CallCheckAgain();
        service.OpenMoreGame();
        // Arguments appear as string.Join prints them, with no quotes around text, so the toast is
        // recorded as showToast(hi).
        Assert.Equal(new[] { "show_Inter_Ad()", "show_Inter_Ad()", "in_Maps_Screen()", "in_Game_Screen()", "show_Phone_Vibrator(7)", "showToast(hi)", "checkSendFlag_Again()", "JD_MoreGame()" }, calls);
    }

    [Fact]
    public void OpenInfoShowsInformationWhereThereIsOne() {
        Camera();
        Make("Canvas");
        // With no Information under Canvas, OpenInfo is expected to do nothing without throwing.
        // Once an inactive Information exists, it is expected to activate it.
        service.OpenInfo();
        GameObject info = Make("Canvas/Information");
        info.SetActive(false);
        service.OpenInfo();
        Assert.True(info.activeSelf);
    }
}
