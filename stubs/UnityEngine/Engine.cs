// Stand-in for the part of Unity that runs a scene: the object list, the frame loop and the
// messages it sends (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, triggers),
// coroutines and Invoke, Instantiate and Destroy. The host program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 0.02f;

        private static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly List<Coroutine> routines = new List<Coroutine>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly List<Collider[]> staying = new List<Collider[]>();
        private static readonly HashSet<GameObject> visible = new HashSet<GameObject>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static bool loadingAssets, inFixedUpdate;
        internal static int frame;
        internal static string pendingScene;
        internal static int activeScene;

        public static bool quitRequested;

        // Clears the scene and every piece of engine state, as a fresh start of the player does.
        public static void Reset()
        {
            foreach (GameObject g in scene) g.destroyed = true;
            scene.Clear();
            routines.Clear();
            toDestroy.Clear();
            staying.Clear();
            visible.Clear();
            frame = 0;
            pendingScene = null;
            activeScene = 0;
            quitRequested = false;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Close();
            AudioListener.volume = 1;
            QualitySettings.level = 0;
            RCC_Settings.instance = new RCC_Settings();
            UnityEngine.Advertisements.Advertisement.Reset();
        }

        public static IEnumerable<GameObject> SceneObjects() { return scene.Where(g => !g.destroyed).ToArray(); }

        // The host knows its whole scene, inactive objects too.
        public static GameObject Find(string name) { return SceneObjects().FirstOrDefault(g => g.name == name); }

        internal static void Register(GameObject g)
        {
            g.inScene = !loadingAssets;
            if (g.inScene) scene.Add(g);
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            InitSerialized(b);
            if (b.gameObject.inScene && b.gameObject.activeInHierarchy) Wake(b);
        }

        // Unity's serializer never leaves a serialized array, list or string null.
        private static void InitSerialized(MonoBehaviour b)
        {
            for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f) || f.GetValue(b) != null) continue;
                    if (f.FieldType == typeof(string)) f.SetValue(b, "");
                    else if (f.FieldType.IsArray) f.SetValue(b, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                    else if (f.FieldType.IsGenericType) f.SetValue(b, Activator.CreateInstance(f.FieldType));
                }
            }
        }

        private static bool Serialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) return false;
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
            Type t = f.FieldType;
            if (t.IsArray) t = t.GetElementType();
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.IsValueType && t.Namespace == "UnityEngine");
        }

        private static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && !b.destroyed) Call(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject g, bool before)
        {
            if (!g.inScene || before == g.activeInHierarchy) return;
            bool now = g.activeInHierarchy;
            foreach (GameObject node in Subtree(g.transform).ToArray())
            {
                if (node != g && !node.activeSelf) continue;
                foreach (MonoBehaviour b in node.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (now) Wake(b);
                    else if (b.enabled && b.awoken) Call(b, "OnDisable");
                }
            }
        }

        private static IEnumerable<GameObject> Subtree(Transform t)
        {
            yield return t.gameObject;
            if (!t.gameObject.activeSelf && t.parent != null) yield break;
            foreach (Transform child in t.children.ToArray())
            {
                foreach (GameObject g in Subtree(child)) yield return g;
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour m) || !b.gameObject.inScene || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(m);
            else Call(m, "OnDisable");
        }

        // Calls a script's message, public or private, with the argument when it takes one.
        // An exception is printed and the game goes on, as Unity's console does.
        public static object Call(MonoBehaviour b, string method, object arg = null)
        {
            MethodInfo m = Method(b.GetType(), method, 1);
            bool withArg = m != null && (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg));
            if (!withArg) m = Method(b.GetType(), method, 0);
            if (m == null) return null;
            try
            {
                object result = m.Invoke(b, withArg ? new[] { arg } : null);
                if (result is IEnumerator routine) return b.StartCoroutine(routine);
                return result;
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        private static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            }
            methods[(type, name, parameters)] = found;
            return found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            routines.Add(co);
            Step(co);
            return co;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            routines.Add(new Coroutine { owner = owner, invokeMethod = method, resumeFrame = frame + 1, resumeTime = Time.time + time });
        }

        private static void Step(Coroutine co)
        {
            if (co.invokeMethod != null)
            {
                routines.Remove(co);
                Call(co.owner, co.invokeMethod);
                return;
            }
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(co);
                return;
            }
            co.resumeFrame = frame + 1;
            // Anything yielded other than WaitForSeconds, including WaitForEndOfFrame,
            // WaitForFixedUpdate or another coroutine, resumes the next frame after Update. Unity
            // waits for the end of the frame, the physics step or that coroutine's finish.
            co.resumeTime = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        // What Unity does at the end of a frame: pending destroys, then a pending scene load.
        public static void Flush()
        {
            // Destroyed objects and components are only flagged and dropped, with no OnDisable or
            // OnDestroy sent. Unity calls these on the scripts being destroyed.
            foreach (Object obj in toDestroy.ToArray())
            {
                if (obj is GameObject g)
                {
                    foreach (GameObject node in Subtree(g.transform).ToArray()) Remove(node);
                    g.transform.SetParent(null, false);
                }
                else if (obj is Component c)
                {
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
            }
            toDestroy.Clear();
            if (pendingScene != null) LoadScene();
        }

        private static void Remove(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            scene.Remove(g);
            visible.Remove(g);
        }

        private static void LoadScene()
        {
            string name = pendingScene;
            pendingScene = null;
            // A load ends every object, coroutine and staying contact the same way, without
            // OnDestroy, and creates none of the new scene's objects, so the scene is left empty.
            // Unity builds the loaded scene's saved objects.
            foreach (GameObject g in scene.ToArray()) Remove(g);
            routines.Clear();
            staying.Clear();
            activeScene = SceneManagement.SceneManager.BuildList.IndexOf(name);
            Debug.Log("scene loaded: " + name + " (" + activeScene + ")");
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(original, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
            {
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            }
            root.name = original.name + "(Clone)";
            if (root.inScene && root.activeInHierarchy) ActivationChanged(root, false);
            return root;
        }

        private static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, active = original.activeSelf };
            if (original.transform is RectTransform) copy.ReplaceTransform(new RectTransform());
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in original.transform.children)
            {
                CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            bool engineType = from.GetType().Assembly == typeof(Engine).Assembly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((engineType && !f.IsDefined(typeof(NonSerializedAttribute))) || Serialized(f)) f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
            if (value is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        private static IEnumerable<MonoBehaviour> Running()
        {
            return scene.ToArray().Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in Running())
            {
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, message);
            }
        }

        // One frame: pending Starts, FixedUpdate and staying contacts, Update, due coroutines and
        // Invokes, LateUpdate, rendering callbacks, OnGUI, then the end of the frame.
        public static void Frame()
        {
            frame++;
            // Every frame advances time by exactly 0.02 seconds times timeScale, whatever real
            // time passed. Unity measures each frame's actual length.
            Time.Advance(FrameStep);
            foreach (MonoBehaviour b in Running())
            {
                if (b.awoken && !b.started && b.isActiveAndEnabled && !b.destroyed)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            // Physics steps come every fixedDeltaTime of scaled time, none while time stands still.
            while (Time.fixedDeltaTime > 0 && Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                // A step moves nothing: rigidbody velocities are stored but never applied to
                // positions, and no contacts are detected, unlike Unity's physics.
                Time.fixedTime += Time.fixedDeltaTime;
                inFixedUpdate = true;
                Broadcast("FixedUpdate");
                foreach (Collider[] pair in staying.ToArray()) Contact(pair[0], pair[1], "OnTriggerStay");
                inFixedUpdate = false;
            }
            Broadcast("Update");
            foreach (Coroutine co in routines.ToArray())
            {
                if (!routines.Contains(co) || co.resumeFrame > frame || co.resumeTime > Time.time) continue;
                // Deactivating an object stops its coroutines; its Invokes still come.
                if (co.owner.destroyed || (co.invokeMethod == null && !co.owner.gameObject.activeInHierarchy)) routines.Remove(co);
                else Step(co);
            }
            Broadcast("LateUpdate");
            // Only objects marked through SetVisible get OnWillRenderObject, whereas Unity decides
            // from what each camera sees.
            foreach (GameObject g in visible.ToArray()) Send(g, "OnWillRenderObject");
            Broadcast("OnGUI");
            Input.EndFrame();
            Flush();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameStep);
            for (int i = 0; i < frames && !quitRequested; i++) Frame();
        }

        // Sends a message to every running script of the object (OnMouseDown, OnBecameVisible…).
        public static void Send(GameObject g, string message, object arg = null)
        {
            if (!g.activeInHierarchy) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.isActiveAndEnabled && !b.destroyed) Call(b, message, arg);
            }
        }

        public static void SetVisible(GameObject g, bool isVisible)
        {
            if (isVisible) visible.Add(g);
            else visible.Remove(g);
            Send(g, isVisible ? "OnBecameVisible" : "OnBecameInvisible");
        }

        // The two objects' colliders meet ("Enter"), stay in contact every physics step from now
        // until they part ("Stay"), or part ("Exit").
        public static void Touch(GameObject a, GameObject b, string phase)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (ca == null || cb == null) throw new InvalidOperationException((ca == null ? a.name : b.name) + " has no Collider");
            // Any phase first ends the pair's Stay, so "Enter" gives one OnTriggerEnter and no
            // Stay afterwards. In Unity, Stay follows every step until Exit.
            staying.RemoveAll(p => (p[0] == ca && p[1] == cb) || (p[0] == cb && p[1] == ca));
            if (phase == "Stay") staying.Add(new[] { ca, cb });
            else Contact(ca, cb, "OnTrigger" + phase);
        }

        /// <summary>
        /// Every contact is sent as a trigger message. Unity sends OnCollision messages when
        /// neither collider is a trigger, which never happens here.
        /// </summary>
        private static void Contact(Collider a, Collider b, string message)
        {
            if (a.destroyed || b.destroyed) return;
            Trigger(a, b, message);
            Trigger(b, a, message);
        }

        // A trigger message goes to the collider's object and to the object of its rigidbody.
        private static void Trigger(Collider self, Collider other, string message)
        {
            Send(self.gameObject, message, other);
            Rigidbody body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) Send(body.gameObject, message, other);
        }

        // What the editor's Scene view draws.
        public static void DrawGizmos() { Broadcast("OnDrawGizmos"); }
    }

    public static class Time
    {
        private static float scaledTime, frameDelta;
        internal static float fixedTime;

        public static float timeScale = 1;
        public static float fixedDeltaTime = Engine.FrameStep;

        public static float time { get { return scaledTime; } }

        public static float deltaTime { get { return Engine.inFixedUpdate ? fixedDeltaTime : frameDelta; } }

        internal static void Advance(float step)
        {
            frameDelta = step * timeScale;
            scaledTime += frameDelta;
        }

        internal static void Reset()
        {
            scaledTime = frameDelta = fixedTime = 0;
            timeScale = 1;
            fixedDeltaTime = Engine.FrameStep;
        }
    }

    /// <summary>
    /// Only these keys exist, numbered from 0. In Unity KeyCode.A is 97, so a key cast from a
    /// number is a different key here.
    /// </summary>
    public enum KeyCode { A, D, Q, S, W, LeftShift, LeftControl }

    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        /// <summary>
        /// The set value comes back at once and stays until changed, whereas Unity smooths keyboard
        /// axes toward their target over several frames.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

        public static bool GetKey(KeyCode key) { return held.Contains(key) || down.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        // A key pressed for the next frame only.
        public static void Press(KeyCode key) { down.Add(key); }

        public static void Hold(KeyCode key, bool isHeld)
        {
            if (!isHeld) held.Remove(key);
            else if (held.Add(key)) down.Add(key);
        }

        internal static void EndFrame() { down.Clear(); }

        internal static void Reset()
        {
            axes.Clear();
            held.Clear();
            down.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }

        public static void LogException(Exception e)
        {
            MethodBase site = e.TargetSite;
            Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message
                + (site == null ? "" : " (in " + site.DeclaringType?.Name + "." + site.Name + ")"));
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color) { Console.WriteLine("line " + start + " -> " + end + " " + color); }
    }

    public static class Handheld
    {
        /// <summary>
        /// Prints a line instead of vibrating the device.
        /// </summary>
        public static void Vibrate() { Console.WriteLine("vibrate"); }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.activeScene; } }

        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }

        public static void Quit()
        {
            Console.WriteLine("quit");
            // Unity closes the player and ignores Quit in the editor. Here the flag only stops
            // Engine.Run's loop and the host, and the current frame still finishes.
            Engine.quitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static List<string> buildList;

        // The build list ships with the game in Resources/BuildSettings.txt, a scene name a line.
        internal static List<string> BuildList
        {
            get
            {
                if (buildList == null)
                {
                    buildList = System.IO.File.ReadAllLines(System.IO.Path.Combine(Resources.Folder, "BuildSettings.txt"))
                        .Where(l => l.Trim().Length > 0).ToList();
                }
                return buildList;
            }
        }

        public static int sceneCountInBuildSettings { get { return BuildList.Count; } }

        public static Scene GetActiveScene() { return new Scene { name = BuildList[Engine.activeScene], buildIndex = Engine.activeScene }; }

        public static void LoadScene(string sceneName)
        {
            if (!BuildList.Contains(sceneName)) Debug.Log("error: scene '" + sceneName + "' is not in the build list");
            else Engine.pendingScene = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= BuildList.Count) Debug.Log("error: no scene at build index " + sceneBuildIndex);
            else Engine.pendingScene = BuildList[sceneBuildIndex];
        }
    }
}
