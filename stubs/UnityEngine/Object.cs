// Stand-in for the Unity engine, not Unity itself: only what the game's scripts use, under Unity's names.
namespace UnityEngine
{
    /// <summary>
    /// Base of every object of the scene.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }

        /// <summary>
        /// The first live component of type T, or null.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                T found = gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The stand-in loads no other scene, so every object stays already.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }
}
