/*
 * Calls UnityPlayer.currentActivity methods directly, without SDKManager's Hide check. Start wires
 * the attached Button, if any, to the activity's ULeisure method and logs otherwise;
 * SDKManager.Start calls the static ULogin and UVerifiedInfo for the first channel after its own
 * Hide check.
 */
using UnityEngine;
using UnityEngine.UI;

public class ULeisureButton : MonoBehaviour
{

    private Button button;

    // Use this for initialization
    void Start()
    {

        button = this.GetComponent<Button>();

        // The listener is added only when a Button sits on the same GameObject.
        if (button)
        {
            button.onClick.AddListener(() =>
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    jo.Call("ULeisure");
                }
            });
        }
        else
        {
            print("this.Button is null");
        }

    }

    static UnityEngine.Events.UnityAction ck;

    public static void ULogin()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("ULogin");
        }
    }

    public static void UVerifiedInfo()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UVerifiedInfo");
        }
    }
}
