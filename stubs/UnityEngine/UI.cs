// Stand-in for the Unity engine, not Unity itself: the UI button, its events and the scene manager.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A click is onClick.Invoke().
    /// </summary>
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick { get; set; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Only here so that the scripts' using directive resolves: the stand-in loads no scene.
    /// </summary>
    public static class SceneManager
    {
    }
}
