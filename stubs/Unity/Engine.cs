// Stand-in for the Unity engine's player loop and its static services (Application, Time, Input,
// Screen, SystemInfo, Debug, Random, GUILayout, coroutines). `Engine` is not Unity's: it is the host's
// handle on the loop, used by player/ and tests/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<double, Object>> destroys = new List<KeyValuePair<double, Object>>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static bool loading;
        internal static string sceneToLoad;
        internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>(), keysReleased = new HashSet<KeyCode>();

        /// <summary>Builds the named scene with the game's components (the host's part).</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Called once a frame, after coroutines: tween engines move their targets here.</summary>
        public static event Action Frame;
        /// <summary>The lines GUILayout.Label put on the screen in the last frame.</summary>
        public static readonly List<string> GuiLines = new List<string>();
        public static bool HasQuit { get; internal set; }

        public static List<GameObject> Roots
        {
            get { return objects.FindAll(o => !o.destroyed && o.inScene && o.transform.parent == null); }
        }

        public static void PressKey(KeyCode key) { lock (keysReleased) keysReleased.Add(key); }

        /// <summary>Destroys the scene's objects and builds the named one, waking its scripts after the build.</summary>
        public static void LoadScene(string name)
        {
            // Every object goes through Kill, which only sets destroyed flags, so the old scene's
            // scripts get no OnDisable or OnDestroy message; Unity sends both when it unloads a
            // scene.
            DestroyAll();
            loading = true;
            try { SceneBuilder?.Invoke(name); }
            finally { loading = false; }
            foreach (GameObject o in objects.ToArray()) if (o.transform.parent == null) Activate(o);
        }

        static void DestroyAll()
        {
            foreach (GameObject o in objects.ToArray()) Kill(o);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroys.Clear();
        }

        /// <summary>Takes an object and its descendants out of the scene: it becomes a prefab.</summary>
        public static void MakePrefab(GameObject go) { go.isPrefab = true; }

        /// <summary>Tests: destroys everything at once, forgets a quit and starts the clock again.</summary>
        public static void Reset()
        {
            DestroyAll();
            clock.Restart();
            sceneToLoad = null;
            HasQuit = false;
        }

        /// <summary>Runs frames in real time for that many seconds; false once the game has quit.</summary>
        public static bool Run(double seconds)
        {
            double end = clock.Elapsed.TotalSeconds + seconds;
            double frame = 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            while (!HasQuit)
            {
                double start = clock.Elapsed.TotalSeconds;
                Step();
                double now = clock.Elapsed.TotalSeconds;
                if (now >= end) break;
                double rest = Math.Min(frame - (now - start), end - now);
                if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
            }
            return !HasQuit;
        }

        /// <summary>One frame: Start, Update, coroutines, tweens, OnGUI, delayed destroys, a scene load.</summary>
        public static void Step()
        {
            if (HasQuit) return;
            float now = (float)clock.Elapsed.TotalSeconds;
            Time.time = now;
            lock (keysReleased) { keysUp = keysReleased; keysReleased = new HashSet<KeyCode>(); }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (Live(b) && !b.started) { b.started = true; Send(b, "Start"); }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (Live(b) && b.started) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)) c.done = true;
                else if (!c.done && c.Ready()) c.Advance();
            coroutines.RemoveAll(c => c.done);
            Frame?.Invoke();
            GuiLines.Clear();
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (Live(b) && b.started) Send(b, "OnGUI");
            double t = clock.Elapsed.TotalSeconds;
            foreach (var d in destroys.ToArray())
                if (d.Key <= t) { destroys.Remove(d); Kill(d.Value); }
            behaviours.RemoveAll(b => b.destroyed);
            objects.RemoveAll(o => o.destroyed);
            PlayerPrefs.Flush();
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                LoadScene(scene);
            }
        }

        internal static void Quit()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (Live(b)) Send(b, "OnApplicationQuit");
            PlayerPrefs.Flush();
            HasQuit = true;
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && b.awoken && b.gameObject.inScene && b.gameObject.activeInHierarchy;
        }

        internal static GameObject GameObjectOf(Object o) { return o is Component c ? c.gameObject : (GameObject)o; }

        internal static void Register(MonoBehaviour b) { behaviours.Add(b); }

        internal static void Activate(GameObject go)
        {
            if (loading || !go.inScene || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb) Wake(mb);
            foreach (Transform child in go.transform.children.ToArray()) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components) if (c is MonoBehaviour mb) mb.enabledCalled = false;
            foreach (Transform child in go.transform.children) Deactivate(child.gameObject);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (b.destroyed) return;
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (!b.enabledCalled && b.gameObject.activeInHierarchy) { b.enabledCalled = true; Send(b, "OnEnable"); }
        }

        internal static void DestroyLater(Object obj, float seconds)
        {
            destroys.Add(new KeyValuePair<double, Object>(clock.Elapsed.TotalSeconds + seconds, obj));
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject go = GameObjectOf(obj);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            KillTree(go);
        }

        static void KillTree(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children) KillTree(child.gameObject);
        }

        /// <summary>Calls a message by name on a script, as the engine does; its failure is logged, not thrown.</summary>
        internal static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = Message(b.GetType(), message);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, null);
                if (r is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }

        static MethodInfo Message(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return messages[key] = m;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waiting;
        double until;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal bool Ready()
        {
            if (waiting is WaitForSeconds) return Engine.clock.Elapsed.TotalSeconds >= until;
            if (waiting is WWW www) return www.isDone;
            if (waiting is Coroutine other) return other.done;
            return true;
        }

        internal void Advance()
        {
            waiting = null;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(e); done = true; return; }
                if (!more) { stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator nested) { stack.Push(nested); continue; }
                waiting = current;
                if (current is WaitForSeconds w) until = Engine.clock.Elapsed.TotalSeconds + w.seconds;
                return;
            }
            done = true;
        }
    }

    public enum KeyCode { Escape = 27 }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, LinuxPlayer = 13 }

    public static class Application
    {
        public static int targetFrameRate = -1;
        /// <summary>
        /// Always reports LinuxPlayer, whatever the host runs on, while Unity reports the platform
        /// the player is running on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static void LoadLevel(string name) { Engine.sceneToLoad = name; }
        public static void Quit() { Engine.Quit(); }
        /// <summary>
        /// Only prints the URL to standard output; Unity's OpenURL opens it with the system's
        /// handler.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)Engine.clock.Elapsed.TotalSeconds; } }
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280, where Unity gives the current screen or window height in pixels.
        /// </summary>
        public static int height { get { return 1280; } }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(id))).ToLowerInvariant();
            }
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Log and LogError both write just the message to standard error, with no log type or
        /// stack trace, unlike Unity's log entries.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        /// <summary>
        /// NextDouble never returns 1, so max itself is never produced, while Unity's float Range
        /// includes max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class GUILayout
    {
        public static void Label(string text) { Engine.GuiLines.Add(text); }
    }
}
