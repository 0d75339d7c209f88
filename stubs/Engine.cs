// Stand-in for Unity's player loop and Time, written for this project (not Unity's code). The host
// (the example or a test) builds the scene, calls Engine.Load() and then Engine.Frame() per frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(float due, MonoBehaviour target, string method)> timers = new List<(float, MonoBehaviour, string)>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static bool loaded;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // What the host reads: the text drawn by the last frame's OnGUI, every sound played
        // (clip name, volume) and every exception a message threw (script, message, exception).
        public static readonly List<string> Drawn = new List<string>();
        public static readonly List<(string clip, float volume)> Sounds = new List<(string, float)>();
        public static readonly List<string> Exceptions = new List<string>();

        public static void Reset()
        {
            objects.Clear(); components.Clear(); timers.Clear(); pendingDestroy.Clear();
            Drawn.Clear(); Sounds.Clear(); Exceptions.Clear();
            loaded = false;
            Time.time = 0f;
            Input.Reset();
            Physics.Reset();
            Resources.cache.Clear();
            QualitySettings.shadowDistance = 150f;
            Screen.showCursor = true;
        }

        // Main() then Awake() on every component added so far.
        public static void Load()
        {
            loaded = true;
            var all = components.ToArray();
            foreach (var c in all) Send(c, "Main");
            foreach (var c in all) Send(c, "Awake");
        }

        public static void Frame()
        {
            foreach (var b in Live()) if (b.enabled && !b.started) { b.started = true; Send(b, "Start"); }
            // FixedUpdate runs exactly once per frame here, while Unity runs it zero or more times
            // per frame to keep pace with fixedDeltaTime.
            foreach (var b in Live()) if (b.enabled && b.started) Send(b, "FixedUpdate");
            Physics.Step(Time.fixedDeltaTime);
            foreach (var b in Live()) if (b.enabled && b.started) Send(b, "Update");
            foreach (var timer in timers.ToArray())
                if (timer.due <= Time.time) { timers.Remove(timer); if (!timer.target.destroyed) Send(timer.target, timer.method); }
            foreach (var b in Live()) if (b.enabled && b.started) Send(b, "LateUpdate");
            foreach (var c in components.ToArray()) if (c is Animation a && !a.destroyed && a.enabled) a.Advance(Time.deltaTime);
            Drawn.Clear();
            // OnGUI is sent once per frame here, while Unity calls it once per GUI event, which is
            // at least a layout and a repaint each frame.
            foreach (var b in Live()) if (b.enabled && b.started) Send(b, "OnGUI");
            foreach (var o in pendingDestroy.ToArray()) Remove(o);
            pendingDestroy.Clear();
            Time.time += Time.deltaTime;
            Input.ClearEdges();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) yield return b;
        }

        internal static void Register(Component c) => components.Add(c);

        internal static void Wake(Component c)
        {
            Send(c, "Main");
            Send(c, "Awake");
        }

        // Calls a message by name, if the script has it; an exception is printed and recorded.
        internal static void Send(Component c, string message, params object[] args)
        {
            var key = (c.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo m))
                messages[key] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.ConvertAll(args, a => a.GetType()), null);
            if (m == null) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Exceptions.Add(c.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                Console.Error.WriteLine(c.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }

        static void Remove(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                go.transform.parent?.children.Remove(go.transform);
                foreach (var t in go.transform.Walk())
                {
                    objects.Remove(t.gameObject);
                    t.gameObject.destroyed = true;
                    foreach (var c in t.gameObject.components) { c.destroyed = true; components.Remove(c); }
                }
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
            else o.destroyed = true;
        }

        // A script or component class by its name, as AddComponent("Name") and the prefabs give it.
        internal static Type FindType(string name)
        {
            for (int attempt = 0; attempt < 2; attempt++)
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = asm.GetType(name) ?? asm.GetType("UnityEngine." + name);
                    if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
                }
                try { Assembly.Load("Game"); } catch (Exception) { }
            }
            throw new ArgumentException("No component class named " + name);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// deltaTime is a fixed 0.02 here, equal to fixedDeltaTime, whereas Unity's deltaTime is
        /// the measured frame time; so each frame moves Time.time on by exactly 0.02, and 50 frames
        /// make one second.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }
}
