// Stand-in for the Unity engine, not Unity itself: the player's frames, time, keys and platform.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The stand-in's own calls, playing the part of the Unity player: load values, run frames.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double time;

        /// <summary>
        /// Sets a component's serialized field, private ones too, as the scene loader does.
        /// </summary>
        public static void SetSerialized(Component component, string field, object value)
        {
            component.GetType()
                .GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(component, value);
        }

        /// <summary>
        /// One frame: Awake for new scripts, Start for those not started, Update for all, then
        /// the coroutines that were waiting before the frame and whose time has come.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            time += deltaTime;
            Time.deltaTime = deltaTime;
            Coroutine[] waiting = coroutines.ToArray();
            MonoBehaviour[] live = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour script in live.Where(s => !s.awoken))
            {
                script.awoken = true;
                Invoke(script, "Awake");
            }
            foreach (MonoBehaviour script in live.Where(s => !s.started))
            {
                script.started = true;
                Invoke(script, "Start");
            }
            foreach (MonoBehaviour script in live)
            {
                Invoke(script, "Update");
            }
            foreach (Coroutine coroutine in waiting.Where(c => time >= c.wakeAt))
            {
                coroutine.Step();
            }
            Input.pressed.Clear();
        }

        /// <summary>
        /// Empties the scene and sets time, keys, platform and the activity's answers back.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            time = 0;
            Time.deltaTime = 0;
            Input.pressed.Clear();
            Application.platform = RuntimePlatform.LinuxEditor;
            Application.HasQuit = false;
            AndroidJavaObject.answers.Clear();
        }

        /// <summary>
        /// Calls the method of that name and argument count, private ones too; false when the
        /// object has none.
        /// </summary>
        internal static bool Invoke(object target, string methodName, params object[] args)
        {
            MethodInfo method = target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                return false;
            }
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>
        /// The stand-in's own: the key is down in the next frame only.
        /// </summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }
    }

    public enum RuntimePlatform
    {
        LinuxEditor = 16,
        Android = 11,
    }

    public static class Application
    {
        /// <summary>
        /// Settable here so that a test or the example plays the player on Android.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxEditor;

        /// <summary>
        /// The stand-in's own: whether Quit was called.
        /// </summary>
        public static bool HasQuit { get; internal set; }

        public static void Quit()
        {
            HasQuit = true;
        }
    }
}
