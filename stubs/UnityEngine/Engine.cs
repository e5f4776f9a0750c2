// Stands in for the Unity engine's player loop, input, time and scene loading; the host drives it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new();
        internal static float time;

        public static void Reset()
        {
            scene.Clear();
            time = 0f;
            Time.deltaTime = 0.02f;
            Input.axes.Clear();
            Input.held.Clear();
            Input.down.Clear();
            Input.mousePosition = default;
            SceneManagement.SceneManager.LoadScene(0);
        }

        public static GameObject Prefab() => new GameObject(false);

        public static void Frame()
        {
            foreach (var g in scene) if (g.due <= time) g.destroyed = true;
            var behaviours = scene.Where(Live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
            // FixedUpdate runs exactly once per Frame here, whereas Unity runs it zero or more
            // times per frame on its fixed timestep.
            foreach (var b in behaviours) if (Live(b.gameObject)) Send(b, "FixedUpdate");
            foreach (var b in behaviours) if (Live(b.gameObject)) Send(b, "Update");
            time += Time.deltaTime;
            Input.down.Clear();
        }

        /// <summary>
        /// Sends enter messages even when neither object has a Collider2D, passing a null collider
        /// to triggers, where Unity needs colliders on both.
        /// </summary>
        public static void Contact(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            bool trigger = ca?.isTrigger == true || cb?.isTrigger == true;
            foreach (var (self, other, collider) in new[] { (a, b, cb), (b, a, ca) })
                foreach (var m in self.components.OfType<MonoBehaviour>().ToList())
                    if (trigger) Send(m, "OnTriggerEnter2D", collider);
                    else Send(m, "OnCollisionEnter2D", new Collision2D(other));
        }

        internal static bool Live(GameObject g) => !g.destroyed && g.activeSelf;

        internal static void Send(Component target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
    }

    public enum KeyCode { X, Z }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new();
        internal static readonly HashSet<KeyCode> held = new();
        internal static readonly HashSet<string> down = new();
        public static Vector3 mousePosition;

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetMouseButtonDown(int button) => down.Contains("mouse " + button);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void Hold(KeyCode key, bool pressed) { if (pressed) held.Add(key); else held.Remove(key); }
        public static void Press(string name) => down.Add(name);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static int active;
        /// <summary>
        /// Only records the index; nothing is unloaded or loaded, unlike Unity.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => active = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };
    }
}
