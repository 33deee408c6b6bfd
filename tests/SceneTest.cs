using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and SDKManager's static state as a new process has it,
/// and reads what the activity and the scripts wrote.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        foreach (string name in new[] { "instance", "Hide", "type", "cps" })
        {
            typeof(SDKManager).GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(null, null);
        }
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// What was written since the last call.
    /// </summary>
    protected string Log()
    {
        string log = output.ToString();
        output.GetStringBuilder().Clear();
        return log;
    }

    /// <summary>
    /// The scene's SDKManager with its serialized values, after its first frame (Awake, Start).
    /// </summary>
    protected SDKManager Load(string channel, SDKType sdkType = SDKType.AD, bool android = true, float bannerTime = 0)
    {
        if (android)
        {
            Application.platform = RuntimePlatform.Android;
        }
        AndroidJavaObject.Answer("UChannel", channel);
        SDKManager manager = new GameObject("Game").AddComponent<SDKManager>();
        manager.m_SDKType = sdkType;
        Engine.SetSerialized(manager, "UpdateToQuit", true);
        Engine.SetSerialized(manager, "IsUpdateShowBanner", bannerTime > 0);
        Engine.SetSerialized(manager, "UpdateShowBannerTime", bannerTime);
        Engine.RunFrame(0.1f);
        return manager;
    }

    protected static void Frames(float seconds)
    {
        for (int i = (int)Math.Round(seconds / 0.1f); i > 0; i--)
        {
            Engine.RunFrame(0.1f);
        }
    }

    protected static void Send(string methodName, string value)
    {
        GameObject.Find("SDKManager").SendMessage(methodName, value);
    }
}
