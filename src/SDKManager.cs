/*
 * Bridges the game to an Android activity's ad, login and quit methods through JNI calls on
 * UnityPlayer.currentActivity. The scene object becomes the static instance in Awake and persists
 * across scene loads. When not hidden, Start reads the channel string, sets up banner,
 * interstitial, full-screen video and reward slots for that channel, and shows a banner after 1.5
 * seconds. Later show requests go through AdShowRequest_Unity, which routes on a numeric type and
 * the stored channel. Update drives an optional repeating banner timer and an optional
 * Escape-to-quit path, and the on* handlers react to string messages passed to them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// Set by Awake to the scene object; GetInstance creates a bare one only if that has not
    /// happened yet.
    /// </summary>
    private static SDKManager instance;

    [SerializeField]
    public SDKType m_SDKType;

    [SerializeField]
    bool UpdateToQuit;
    [SerializeField]
    float UpdateShowBannerTime;
    [SerializeField]
    float m_time;   //递减值
    [SerializeField]
    bool IsUpdateShowBanner;

    public static SDKManager GetInstance()
    {
        if (instance == null)
        {
            // Only before the scene's SDKManager has awoken: an object with no GameObject that
            // gets no Awake, Start or Update.
            instance = new SDKManager();
        }
        return instance;
    }

    /// <summary>
    /// Static and only ever set to true, so once any SDKManager awakes off Android or with a type
    /// other than AD, every guarded call skips the activity for the rest of the process.
    /// </summary>
    static bool Hide;

    void Awake()
    {
        // Gives the object a fixed name whatever it was called in the scene.
        this.gameObject.name = "SDKManager";
        instance = this;
        // Keeps the bridge alive across scene loads; a later scene holding its own SDKManager
        // would replace instance in that object's Awake.
        DontDestroyOnLoad(this.gameObject);
        if (m_SDKType != SDKType.AD)
        {
            Hide = true;
        }
        if (Application.platform != RuntimePlatform.Android)
        {
            Hide = true;
        }

        // Starts the countdown at a full interval, so the first repeating banner waits
        // UpdateShowBannerTime seconds instead of using whatever m_time held from the inspector.
        m_time = UpdateShowBannerTime;
    }

    void Update()
    {
        // The timer runs even when Hide is set; the request it makes then logs and returns at
        // once.
        if (IsUpdateShowBanner)
        {
            UpdateShowBanner();
        }

        if (!UpdateToQuit)
            return;
        // Unity reports the Android back button as KeyCode.Escape.
        if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
        {
            Quit_UnityByType();
        }
    }


    [SerializeField]
    AD_Data Multiple_ADdata;
    [SerializeField]
    AD_Data Multiple_ADdate2;

    void Start()
    {
        // Awake runs before Start, so Hide already reflects platform and SDK type here; when
        // hidden, no channel is read and no ad slot is set up.
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Stored in the static type, which AdShowRequest_Unity and SwitchAdID read again for
            // every later request.
            type = GetChanel();
            if (type == "oppo")
            {
                // The first channel also runs login and verification through ULeisureButton, and
                // registers a native banner, which AdShowRequest_Unity matches by showing
                // BANNER_NATIVE for this channel only.
                ULeisureButton.ULogin();
                ULeisureButton.UVerifiedInfo();
                UInitNativeBanner("OPPO_BANNER_AD_ID", "1323", 1, 300);

                // Each branch delays its first banner by 1.5 seconds via ShowBanner, after setting
                // up its banner slot just above.
                StartCoroutine(ShowBanner(1.5f));

                UInitInterstitialAd("OPPO_INTERSTITIAL_AD_ID_1", "458", 1, 300);
                UInitInterstitialAd("OPPO_INTERSTITIAL_AD_ID_2", "460", 2, 300);
                // Reward slots are registered under param 101; a Type 3 request passes its ID
                // straight to UShowReward, and onAdClick and onShowMsg react to the string 101.
                UInitReward("OPPO_REWARD_AD_ID", string.Empty, 101, 300);
            }
            else if (type == "vivo")
            {
                UInitBanner("VIVO_BANNER_AD_ID", "3157", 1, 300);
                StartCoroutine(ShowBanner(1.5f));

                UInitInterstitialAd("VIVO_INTERSTITIAL_AD_ID_1", "3156", 1, 300);
                UInitInterstitialAd("VIVO_INTERSTITIAL_AD_ID_2", "3154", 2, 300);
                UInitReward("VIVO_REWARD_AD_ID", string.Empty, 101, 300);
            }
            else if (type == "爱奇艺")
            {
                // From this branch on, slot 2 is a full-screen video instead of a second
                // interstitial, matching AdShowRequest_Unity, which turns ID 2 into Type 4 for
                // every channel but the first two.
                UInitBanner("mix_0", "3685", 1, 300);
                StartCoroutine(ShowBanner(1.5f));

                UInitInterstitialAd("mix_1", "3683", 1, 300);
                UInitFullScreenVideo("mix_2", "3684", 2, 300);
                UInitReward("mix_101", string.Empty, 101, 300);
            }
            else
            {
                // Set for every channel other than the first three, including one that matches no
                // branch below, and makes Quit_UnityByType call Application.Quit directly.
                cps = true;
                if (type == "233")
                {
                    // Banner gravity is 0 here, unlike the 1 used by the first three branches.
                    UInitBanner("mix_0", "3685", 0, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "3683", 1, 300);
                    UInitFullScreenVideo("mix_2", "3684", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type == "2345")
                {
                    UInitBanner("mix_0", "3685", 0, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "3683", 1, 300);
                    UInitFullScreenVideo("mix_2", "3684", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type == "易用汇")
                {
                    UInitBanner("mix_0", "3685", 0, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "3683", 1, 300);
                    UInitFullScreenVideo("mix_2", "3684", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type == "好游快爆")
                {
                    UInitBanner("mix_0", "3685", 0, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "3683", 1, 300);
                    UInitFullScreenVideo("mix_2", "3684", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type == "瞬玩")
                {
                    UInitBanner("mix_0", "3685", 0, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "3683", 1, 300);
                    UInitFullScreenVideo("mix_2", "3684", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type.Contains("MM"))
                {
                    UInitBanner("mix_0", "4249", 0, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "4247", 1, 300);
                    UInitFullScreenVideo("mix_2", "4248", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type.Contains("7723"))
                {
                    UInitBanner("mix_0", "4857", 1, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "4855", 1, 300);
                    UInitFullScreenVideo("mix_2", "4856", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }
                else if (type.Contains("美图"))
                {
                    // This branch calls ULogin on the activity directly with the activity as
                    // argument, a different call shape from ULeisureButton.ULogin, which passes
                    // none.
                    jo.Call("ULogin", jo);
                    UInitBanner("mix_0", "5499", 1, 300);
                    StartCoroutine(ShowBanner(1.5f));
                    UInitInterstitialAd("mix_1", "5497", 1, 300);
                    UInitFullScreenVideo("mix_2", "5498", 2, 300);
                    UInitReward("mix_101", string.Empty, 101, 300);
                }

            }
        }
    }

    /// <summary>
    /// Returns the activity's UChannel string, or an empty string when hidden so nothing reaches
    /// Java off Android.
    /// </summary>
    public string GetChanel()
    {
        if (Hide)
        {
            return string.Empty;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<string>("UChannel");
        }
    }

    /// <summary>
    /// Each of these query methods answers false when hidden; otherwise the result comes from the
    /// activity method of matching name.
    /// </summary>
    public bool InterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isInterstitialAdHide", param);
        }
    }

    public bool InterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Of the query methods, only this one also answers false when there is no current
            // activity.
            if (jo == null)
            {
                return false;
            }
            return jo.Call<bool>("isInterstitialAdHide2", adId, param);
        }
    }

    public bool isNativeInterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isNativeInterstitialAdHide", param);
        }
    }

    public bool isNativeInterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isNativeInterstitialAdHide2", adId, param);
        }
    }

    public bool isRewardHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isRewardHide", param);
        }
    }

    /// <summary>
    /// 普通插屏（类型1）
    /// </summary>
    void UInitInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            // Each UInit* method passes the activity itself as the first argument, followed by the
            // ad id, the open id, the slot number and the limit, and does nothing when hidden.
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            //普通插屏
            jo.Call("UInitInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// 普通伺服
    /// </summary>
    void UInitInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            //普通伺服（多个）
            jo.Call("UInitInterstitialAd2", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// 原生插屏（类型2）
    /// </summary>
    void UInitNativeInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// 原声伺服
    /// </summary>
    void UInitNativeInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            //原生伺服（多个）
            jo.Call("UInitNativeInterstitialAd2", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// 原生多伺服
    /// </summary>
    void UInitMultipleNativeInterstitialAd(string[] adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // The id array goes to Java as a single String[] argument.
            jo.Call("UInitMultipleNativeInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    void initInterstitialAd2_Over(string adId)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            //除去显示到的ID
            jo.Call("initInterstitialAd2_Over", adId);
        }
    }

    void UInitFullScreenVideo(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitFullScreenVideo", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// 视频
    /// </summary>
    void UInitReward(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitReward", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// The third argument is a gravity, not a slot number; Start passes 0 or 1 depending on the
    /// channel.
    /// </summary>
    void UInitBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitBanner", jo, adId, openId, gravity, limit);
        }
    }
    void UInitNativeTempletBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeTempletBanner", jo, adId, openId, gravity, limit);
        }
    }

    void UInitNativeBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeBanner", jo, adId, openId, gravity, limit);
        }
    }

    private void UJump2Market()
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call("UJump2Market");
            }
        }
    }

    /// <summary>
    /// Maps an ADType to the activity's show method: the two *_2 kinds also pass ADID, the other
    /// interstitial kinds pass only Parm, the three banner kinds take no arguments, and any other
    /// value does nothing.
    /// </summary>
    void ShowinitInterstitialAd(ADType AD_TYPE, int Parm, string ADID = "")
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                switch (AD_TYPE)
                {
                    case ADType.NORMAL_1:
                        jo.Call("UShowInterstitialAd", Parm);
                        break;
                    case ADType.NORMAL_2:
                        jo.Call("UShowInterstitialAd2", ADID, Parm);
                        break;
                    case ADType.NATIVE_1:
                        jo.Call("UShowNativeInterstitialAd", Parm);
                        break;
                    case ADType.NATIVE_2:
                        jo.Call("UShowNativeInterstitialAd2", ADID, Parm);
                        break;
                    case ADType.NATIVE_MUL:
                        jo.Call("UShowMultipleNativeInterstitialAd", Parm);
                        break;
                    case ADType.BANNER:
                        jo.Call("UShowBanner");
                        break;
                    case ADType.BANNER_NATIVE:
                        jo.Call("UShowNativeBanner");
                        break;
                    case ADType.BANNER_TEMPLET:
                        jo.Call("UShowNativeTempletBanner");
                        break;
                    default:
                        break;
                }
            }
        }
    }


    /// <summary>
    /// 广告
    /// </summary> 
    public void AdShowRequest_Unity(ushort Type, int ID = 0, string AD_ID = "")
    {
        // Type selects the ad: 1 banner, 2 interstitial by slot, 3 reward, 4 full-screen video,
        // anything else is only logged; this log line prints even when hidden.
        print("AdShowRequest_Unity");
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (jo != null)
            {
                // Outside the first two channels, ID 2 forces Type 4 whatever Type was passed; for
                // example Type 2 with ID 2 calls UShowFullScreenVideo(2) instead of an
                // interstitial, matching the full-screen video those channels register as slot 2.
                if (type != "oppo" && type != "vivo" && ID == 2)
                {
                    Type = 4;//处理AdParamType
                }

                if (Type == 1)
                {
                    // Only the first channel registered a native banner, so it shows
                    // BANNER_NATIVE; every other channel shows the plain banner.
                    if (type != "oppo")
                    {
                        ShowinitInterstitialAd(ADType.BANNER, 0);
                    }
                    else
                    {
                        ShowinitInterstitialAd(ADType.BANNER_NATIVE, 0);
                    }

                }
                else if (Type == 2)
                {
                    SwitchAdID(ID, AD_ID);
                }
                else if (Type == 3)
                {
                    jo.Call("UShowReward", ID);
                }
                else if (Type == 4)
                {
                    jo.Call("UShowFullScreenVideo", ID);
                }
                else
                {
                    print("=========>>>>>>AdTypeUnknown" + Type);
                }
            }
        }
    }

    /// <summary>
    /// All three branches show a NORMAL_1 interstitial with ID as the slot, and AD_ID is not passed
    /// on.
    /// </summary>
    void SwitchAdID(int ID, string AD_ID = "")
    {
        if (Hide)
        {
            return;
        }
        if (type == "oppo")
        {
            //OPPO
            ShowinitInterstitialAd(ADType.NORMAL_1, ID);
        }
        else if (type == "vivo")
        {
            //VIVO
            ShowinitInterstitialAd(ADType.NORMAL_1, ID);
        }
        else
        {
            ShowinitInterstitialAd(ADType.NORMAL_1, ID);
        }
    }

    /// <summary>
    /// Channel string set in Start from GetChanel; null until then, and shared by every SDKManager
    /// because it is static.
    /// </summary>
    public static string type;

    /// <summary>
    /// Used by onShowMsg; also skips the call when there is no current activity.
    /// </summary>
    void showToast(string msg)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo == null)
            {
                return;
            }
            jo.Call("showToast", msg);
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled game time, so with Time.timeScale at 0 the banner request never
    /// fires.
    /// </summary>
    public IEnumerator ShowBanner(float time)
    {
        yield return new WaitForSeconds(time);

        AdShowRequest_Unity(1);
    }

    /// <summary>
    /// Example: with UpdateShowBannerTime 30 at 60 fps, m_time drops about 0.0167 per frame,
    /// reaches 0 after about 30 seconds, requests one banner and restarts from 30; any overshoot
    /// below zero is dropped rather than carried over.
    /// </summary>
    public void UpdateShowBanner()
    {
        m_time -= Time.deltaTime; //递减
        if (m_time <= 0)
        {
            AdShowRequest_Unity(1);

            m_time = UpdateShowBannerTime;
        }
    }


    /// <summary>
    /// Off Android or with a non-AD type this just quits the application; otherwise it asks the
    /// activity to quit via UQuitGame, passing the activity, and does not call Application.Quit
    /// itself.
    /// </summary>
    public void Quit_Unity()
    {
        print("SDKQuit");
        if (Hide)
        {
            Application.Quit();
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call("UQuitGame", jo);
            }
        }
    }
    /// <summary>
    /// Channels with cps set and the NORMAL type quit directly; only the rest go through the
    /// activity's quit path in Quit_Unity.
    /// </summary>
    public void Quit_UnityByType()
    {
        if (cps)
        {
            Application.Quit();
            return;
        }
        if (m_SDKType == SDKType.NORMAL)
        {
            Application.Quit();
        }
        else
        {
            Quit_Unity();
        }
    }

    void onAdReady(object obj)
    {

    }

    /// <summary>
    /// Only an empty string restarts the banner countdown; a non-string obj becomes null, which
    /// does not equal string.Empty, so it is ignored.
    /// </summary>
    void onAdClose(object obj)
    {
        string param = obj as string;
        if (param == string.Empty)
        {
            m_time = UpdateShowBannerTime;
        }
    }

    void onAdShow(object obj)
    {

    }

    void onAdFailed(object obj)
    {

    }

    /// <summary>
    /// The message carries the slot number as a string; only 101, the reward slot, does anything.
    /// </summary>
    void onAdClick(object obj)
    {
        print("onAdClick===" + obj);
        if (obj == null)
        {
            return;
        }
        switch (obj as string)
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "101":
                // Expects an active AdBtns in the scene, since FindObjectOfType returns null when
                // there is none.
                FindObjectOfType<AdBtns>().CallBack();

                break;
            case "5":
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
            case "9":
                break;
            case "10":
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Expects slot_flag with exactly one underscore; for example 101_0 shows a toast, while 101_1,
    /// 101 or 101_0_x do nothing.
    /// </summary>
    void onShowMsg(object obj)
    {
        print("onShowMsg===" + obj);
        if (obj == null)
        {
            return;
        }
        string str = obj as string;
        string[] ss = str.Split('_');
        if (ss.Length != 2)
            return;
        // A flag of 1 means nothing is shown for any slot.
        if (ss[1] == "1")
        {
            return;
        }
        switch (ss[0])
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "101":
                showToast("广告未准备好");
                break;
            case "5":
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
            case "9":
                break;
            case "10":
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Static, set in Start and read only by Quit_UnityByType.
    /// </summary>
    public static bool cps;
    static Dictionary<string, int> ci;
    static Dictionary<string, int> cj;
}
