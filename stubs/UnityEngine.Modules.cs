// A plain stand-in for Unity's UI and scene loading, with the frame loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<GameObject> objects = new();
        public static List<System.Action> scenes = new();
        static System.Action next;

        public static void LoadScene(int sceneBuildIndex) => next = scenes[sceneBuildIndex];
        internal static List<T> Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToList();

        public static void Frame(float deltaTime)
        {
            if (next != null)
            {
                objects.Clear();
                Time.timeSinceLevelLoad = 0;
                next();
                next = null;
            }
            Time.deltaTime = deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            var behaviours = Active<MonoBehaviour>();
            behaviours.Where(b => !b.started).ToList().ForEach(b => { b.started = true; b.Call("Start"); });
            behaviours.ForEach(b => b.Call("Update"));
            var colliders = Active<Collider2D>();
            // Every overlapping pair gets OnTriggerEnter2D on each frame it touches, while Unity
            // sends it only on the first frame of contact.
            foreach (var a in colliders)
                foreach (var b in colliders.Where(a.Touches))
                    a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Call("OnTriggerEnter2D", b));
            Input.last = Input.held;
        }
    }
}
