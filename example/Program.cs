/*
 * Drives the game's SDKManager in a simulated Unity player that reports itself as Android. Main
 * sets the platform and the channel answer, then builds the Game object with its serialized quit
 * and banner settings, a Leisure button and an AdBtns reward hook, and runs one frame. It then
 * reads space-split command lines until input ends or the application quits. Run dispatches each
 * line, and time only advances through fixed 0.1-second frames.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player and the Android activity for the game's scripts: loads the scene on
/// channel args[0], then runs the commands read from standard input, one a line.
/// </summary>
public static class Program
{
    const string Usage = "commands: wait SECONDS | key Escape | click NAME | send METHOD [ARG] | call METHOD [ARGS] | answer METHOD VALUE";

    public static void Main(string[] args)
    {
        Application.platform = RuntimePlatform.Android;
        // The channel is "vivo" when no argument is given.
        AndroidJavaObject.Answer("UChannel", args.Length > 0 ? args[0] : "vivo");

        SDKManager manager = new GameObject("Game").AddComponent<SDKManager>();
        manager.m_SDKType = SDKType.AD;
        // SetSerialized finds fields by name, so these strings must match the SDKManager field
        // names exactly.
        Engine.SetSerialized(manager, "UpdateToQuit", true);
        Engine.SetSerialized(manager, "IsUpdateShowBanner", true);
        Engine.SetSerialized(manager, "UpdateShowBannerTime", 30f);
        GameObject leisure = new GameObject("Leisure");
        leisure.AddComponent<Button>();
        leisure.AddComponent<ULeisureButton>();
        UnityEvent onReward = new UnityEvent();
        onReward.AddListener(() => Console.WriteLine("reward"));
        Engine.SetSerialized(new GameObject("AdBtns").AddComponent<AdBtns>(), "onReward", onReward);
        // One frame lets the scene start before any command is read.
        Engine.RunFrame(0.1f);

        string line;
        // HasQuit is tested before reading, so a quit ends the loop without consuming another
        // line.
        while (!Application.HasQuit && (line = Console.ReadLine()) != null)
        {
            if (!Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
            {
                Console.WriteLine(Usage);
            }
        }
        if (Application.HasQuit)
        {
            Console.WriteLine("player: Application.Quit()");
        }
    }

    /// <summary>
    /// One command; false when the line is none.
    /// </summary>
    static bool Run(string[] words)
    {
        // A line of fewer than two words gets an empty command, falls through to false, and prints
        // Usage, even for a bare "send".
        string command = words.Length > 1 ? words[0] : string.Empty;
        // GetMethod yields null for an unknown name, so a bad "call" also reaches Usage.
        MethodInfo method = command == "call" ? typeof(SDKManager).GetMethod(words[1]) : null;
        if (command == "wait")
        {
            // Seconds are rounded to whole frames: "wait 1.5" gives 1.5 / 0.1 = 15 frames, while
            // "wait 0.04" rounds to 0 and runs none.
            for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / 0.1f); i > 0; i--)
            {
                Engine.RunFrame(0.1f);
            }
        }
        else if (command == "key")
        {
            // Enum.Parse is case-sensitive here, so the key name must match a KeyCode member such
            // as "Escape".
            Input.Press(Enum.Parse<KeyCode>(words[1]));
            Engine.RunFrame(0.1f);
        }
        else if (command == "click")
        {
            GameObject.Find(words[1]).GetComponent<Button>().onClick.Invoke();
        }
        else if (command == "send")
        {
            // UnitySendMessage always hands on a string, empty when the activity gives none.
            GameObject.Find("SDKManager").SendMessage(words[1], words.Length > 2 ? words[2] : string.Empty);
        }
        else if (command == "answer" && words.Length == 3)
        {
            AndroidJavaObject.Answer(words[1], words[2]);
        }
        else if (method != null)
        {
            // Each later word is converted to its parameter's type; missing trailing words take
            // the parameter's default. For example, "call AdShowRequest_Unity 3 101" turns "3"
            // into a ushort and "101" into an int.
            object[] values = method.GetParameters()
                .Select((p, i) => i + 2 < words.Length
                    ? Convert.ChangeType(words[i + 2], p.ParameterType, CultureInfo.InvariantCulture)
                    : p.DefaultValue)
                .ToArray();
            object result = method.Invoke(SDKManager.GetInstance(), values);
            // Only non-void results are printed, such as a query's bool.
            if (method.ReturnType != typeof(void))
            {
                Console.WriteLine(result);
            }
        }
        else
        {
            return false;
        }
        return true;
    }
}
