/*
 * xUnit tests that load a scene through SceneTest for a channel, optional SDK type, Android flag
 * and banner time. They advance frames, fire activity callbacks with Send, and check the activity
 * calls recorded by Log. A bare Log() call drops earlier output, so an exact comparison that
 * follows sees only lines logged after it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class StartupTests : SceneTest
{
    [Fact]
    public void OppoLogsInSetsUpItsAdsAndShowsTheNativeBannerAfterOneAndAHalfSeconds()
    {
        Load("oppo");

        // Carriage returns are stripped so the exact startup sequence matches on any line ending.
        Assert.Equal(
            "activity: UChannel()\n" +
            "activity: ULogin()\n" +
            "activity: UVerifiedInfo()\n" +
            "activity: UInitNativeBanner(activity, OPPO_BANNER_AD_ID, 1323, 1, 300)\n" +
            "activity: UInitInterstitialAd(activity, OPPO_INTERSTITIAL_AD_ID_1, 458, 1, 300)\n" +
            "activity: UInitInterstitialAd(activity, OPPO_INTERSTITIAL_AD_ID_2, 460, 2, 300)\n" +
            "activity: UInitReward(activity, OPPO_REWARD_AD_ID, , 101, 300)\n",
            Log().Replace("\r", ""));
        // The native banner must not appear at 1.4 seconds and must appear after one more
        // 0.1-second frame, which pins its delay to 1.5 seconds.
        Frames(1.4f);
        Assert.DoesNotContain("UShowNativeBanner", Log());
        Frames(0.1f);
        Assert.Contains("activity: UShowNativeBanner()", Log());
    }

    [Theory]
    [InlineData("爱奇艺", "activity: UInitFullScreenVideo(activity, mix_2, 3684, 2, 300)", false)]
    [InlineData("233", "activity: UInitBanner(activity, mix_0, 3685, 0, 300)", true)]
    [InlineData("xMMx", "activity: UInitBanner(activity, mix_0, 4249, 0, 300)", true)]
    [InlineData("美图", "activity: ULogin(activity)", true)]
    public void EachChannelSetsUpItsOwnAds(string channel, string expected, bool cps)
    {
        Load(channel);

        Assert.Contains(expected, Log());
        // Each channel also sets the static cps flag that the back-key tests depend on.
        Assert.Equal(cps, SDKManager.cps);
    }

    [Theory]
    [InlineData(false, SDKType.AD)]
    [InlineData(true, SDKType.NORMAL)]
    public void OffAndroidOrWithoutAdsNothingReachesTheActivity(bool android, SDKType sdkType)
    {
        // Neither a show request nor a reward callback may reach the activity when the platform is
        // not Android or the SDK type is NORMAL.
        SDKManager manager = Load("vivo", sdkType, android, 1);
        Frames(2);
        manager.AdShowRequest_Unity(3, 101);
        Send("onShowMsg", "101_0");

        Assert.DoesNotContain("activity:", Log());
    }
}

public class BannerTests : SceneTest
{
    [Theory]
    [InlineData("", 0)]
    [InlineData("1", 1)]
    public void ThePeriodicBannerShowsWhenItsCountdownRunsDownAndOnlyAnEmptyCloseResetsIt(string param, int shows)
    {
        // With a 3-second banner time, nothing shows by 2.5 seconds. An empty close resets the
        // countdown, so the total of 3.5 seconds passes without a show. A close with "1" leaves
        // the countdown running, so it reaches 3 and shows once.
        Load("other", bannerTime: 3);
        Frames(2.5f);
        Send("onAdClose", param);
        Frames(1);

        // Splitting on the call and subtracting one counts how many times it appears.
        Assert.Equal(shows, Log().Split("activity: UShowBanner()").Length - 1);
    }
}

public class BackKeyTests : SceneTest
{
    [Theory]
    [InlineData("233", SDKType.AD, true)]
    [InlineData("vivo", SDKType.NORMAL, true)]
    [InlineData("oppo", SDKType.AD, false)]
    [InlineData("vivo", SDKType.AD, false)]
    public void TheBackKeyQuitsOnCpsOrNormalAndAsksTheActivityOtherwise(string channel, SDKType sdkType, bool quits)
    {
        Load(channel, sdkType);
        // Drops the startup lines so the UQuitGame check sees only the back key's effect.
        Log();
        Input.Press(KeyCode.Escape);
        Engine.RunFrame(0.1f);

        Assert.Equal(quits, Application.HasQuit);
        // Exactly one of the two outcomes happens: the application quits, or the activity is
        // asked.
        Assert.Equal(!quits, Log().Contains("activity: UQuitGame(activity)"));
    }

    [Fact]
    public void GetInstanceIsTheScenesSDKManagerSoAQuitButtonOnVivoReachesTheActivity()
    {
        SDKManager manager = Load("vivo");

        Assert.Same(manager, SDKManager.GetInstance());
        SDKManager.GetInstance().Quit_UnityByType();
        Assert.Contains("activity: UQuitGame(activity)", Log());
        Assert.False(Application.HasQuit);
    }
}

public class AdShowRequestTests : SceneTest
{
    [Theory]
    [InlineData("oppo", 1, 0, "activity: UShowNativeBanner()")]
    [InlineData("vivo", 1, 0, "activity: UShowBanner()")]
    [InlineData("vivo", 2, 2, "activity: UShowInterstitialAd(2)")]
    [InlineData("oppo", 2, 2, "activity: UShowInterstitialAd(2)")]
    [InlineData("爱奇艺", 2, 2, "activity: UShowFullScreenVideo(2)")]
    [InlineData("爱奇艺", 3, 101, "activity: UShowReward(101)")]
    [InlineData("vivo", 4, 1, "activity: UShowFullScreenVideo(1)")]
    [InlineData("vivo", 5, 0, "=========>>>>>>AdTypeUnknown5")]
    public void EachTypeShowsItsAd(string channel, int type, int id, string expected)
    {
        SDKManager manager = Load(channel);
        Log();
        // The cast matches AdShowRequest_Unity's ushort type parameter.
        manager.AdShowRequest_Unity((ushort)type, id);

        // Every request logs the method name followed by exactly one line, including the
        // unknown-type message for type 5.
        Assert.Equal("AdShowRequest_Unity\n" + expected + "\n", Log().Replace("\r", ""));
    }
}

public class QueryTests : SceneTest
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void QueriesReturnTheActivitysAnswerButTheGuardedOnesAreFalseWhenHidden(bool android)
    {
        foreach (string query in new[] { "isInterstitialAdHide", "isInterstitialAdHide2", "isNativeInterstitialAdHide", "isNativeInterstitialAdHide2", "isRewardHide" })
        {
            // Answers are registered before Load, so the activity already holds them when the
            // queries run.
            AndroidJavaObject.Answer(query, true);
        }
        SDKManager manager = Load("vivo", android: android);

        Assert.Equal(android ? "vivo" : "", manager.GetChanel());
        Assert.Equal(android, manager.InterstitialAdHide(1));
        Assert.Equal(android, manager.InterstitialAdHide2("id", 1));
        Assert.Equal(android, manager.isNativeInterstitialAdHide(1));
        Assert.Equal(android, manager.isNativeInterstitialAdHide2("id", 1));
        Assert.Equal(android, manager.isRewardHide(101));
    }
}

public class MessageTests : SceneTest
{
    [Theory]
    [InlineData("101_0", true)]
    [InlineData("101_1", false)]
    [InlineData("101", false)]
    public void OnlyAnUnreadyRewardShowsTheToast(string message, bool toast)
    {
        Load("vivo");
        Send("onShowMsg", message);

        Assert.Equal(toast, Log().Contains("activity: showToast(广告未准备好)"));
    }

    [Theory]
    [InlineData("101", 1)]
    [InlineData("1", 0)]
    public void TheRewardSlotsClickGivesTheReward(string slot, int expected)
    {
        int rewards = 0;
        UnityEvent onReward = new UnityEvent();
        onReward.AddListener(() => rewards++);
        // The AdBtns hook exists before Load, so the scene finds it when onAdClick arrives.
        Engine.SetSerialized(new GameObject("Reward").AddComponent<AdBtns>(), "onReward", onReward);
        Load("vivo");
        Send("onAdClick", slot);

        Assert.Equal(expected, rewards);
    }
}

public class LeisureButtonTests : SceneTest
{
    [Theory]
    [InlineData(true, "activity: ULeisure()")]
    [InlineData(false, "this.Button is null")]
    public void AClickCallsTheActivitysULeisure(bool withButton, string expected)
    {
        GameObject leisure = new GameObject("Leisure");
        // Without a button, the Button is never attached to Leisure, so ULeisureButton logs that
        // its Button is null instead of wiring the click.
        Button button = withButton ? leisure.AddComponent<Button>() : new Button();
        leisure.AddComponent<ULeisureButton>();
        // This frame lets ULeisureButton wire its button before the click is invoked.
        Engine.RunFrame(0.1f);
        button.onClick.Invoke();

        Assert.Contains(expected, Log());
    }
}
