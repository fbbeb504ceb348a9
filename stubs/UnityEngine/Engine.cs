// Stand-in for Unity: the engine's own loop. Life cycle calls, whole frames of 0.02 s, coroutines,
// end-of-frame destruction, scene loads and the layout files that stand for scenes and prefabs.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives the stub's whole world. Frame runs pending Starts around the player's input, then one
    /// FixedUpdate and physics step, then Update, coroutine steps, deferred destruction and any
    /// queued scene load. Build turns layout files into objects, and Wake, Call and RunStarts fire
    /// the life-cycle methods by reflection. Unlike Unity, FixedUpdate runs exactly once per frame
    /// whenever timeScale is above zero, never zero times or several times.
    /// </summary>
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, System.Type> componentTypes = new Dictionary<string, System.Type>();
        static string pendingScene;
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int startFrame;
        }

        internal static string DataPath(string relative) => Path.Combine(System.AppContext.BaseDirectory, relative);

        internal static void Print(string line) => System.Console.WriteLine(line);

        // ---- life cycle ----

        internal static Component AddComponent(GameObject go, System.Type type, bool wake)
        {
            var c = (Component)System.Activator.CreateInstance(type);
            c.owner = go;
            go.components.Add(c);
            if (wake && c is MonoBehaviour mb && go.inScene && go.activeInHierarchy)
                Wake(mb);
            return c;
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.destroyed)
                Call(mb, "OnEnable");
        }

        static void WakeAll(IEnumerable<GameObject> made)
        {
            foreach (GameObject go in made.ToList())
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                    if (!mb.awoken && !mb.destroyed && go.activeInHierarchy)
                        Wake(mb);
        }

        internal static List<MonoBehaviour> ActiveScripts(GameObject root) => !root.inScene ? new List<MonoBehaviour>() :
            root.transform.GetComponentsInChildren<MonoBehaviour>().Where(mb => mb.enabled && mb.gameObject.activeInHierarchy).ToList();

        /// <summary>Calls a script's method by name, public or not, with no argument or one.</summary>
        internal static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            for (System.Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                if (m == null)
                    continue;
                object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
                m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
                return;
            }
        }

        static bool Live(MonoBehaviour mb) =>
            !mb.destroyed && mb.enabled && !mb.gameObject.destroyed && mb.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Scripts() =>
            objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // ---- the frame ----

        /// <summary>
        /// One frame; the player's input acts after the pending Starts, as a UI event would, and
        /// what it opens starts in the same frame.
        /// </summary>
        internal static void Frame(System.Action input = null)
        {
            frame++;
            RunStarts();
            input?.Invoke();
            RunStarts();
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour mb in Scripts())
                    if (mb.started && Live(mb))
                        Call(mb, "FixedUpdate");
                Physics.Step(Time.deltaTime);
            }
            foreach (MonoBehaviour mb in Scripts())
                if (mb.started && Live(mb))
                    Call(mb, "Update");
            foreach (Routine r in routines.ToList())
            {
                if (r.startFrame == frame)
                    continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                    continue;
                }
                (r.body.Current as WWW)?.Wait();
                // Any yielded value other than WWW, null included, resumes the routine on the next
                // frame. In Unity, wait instructions such as WaitForSeconds hold a routine for
                // their time instead.
                if (!r.body.MoveNext())
                    routines.Remove(r);
            }
            FlushDestroy();
            Input.EndFrame();
            if (pendingScene != null)
                LoadPendingScene();
        }

        static void RunStarts()
        {
            bool startedOne = true;
            while (startedOne)
            {
                startedOne = false;
                foreach (MonoBehaviour mb in Scripts())
                    if (!mb.started && Live(mb))
                    {
                        mb.started = true;
                        startedOne = true;
                        Call(mb, "Start");
                    }
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
                routines.Add(new Routine { owner = owner, body = body, startFrame = frame });
        }

        // ---- destruction ----

        internal static void Destroy(Object obj)
        {
            if (obj != null && !pendingDestroy.Contains(obj))
                pendingDestroy.Add(obj);
        }

        static void FlushDestroy()
        {
            while (pendingDestroy.Count > 0)
            {
                Object obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                if (obj.destroyed)
                    continue;
                if (obj is GameObject go)
                    DestroyTree(go);
                else if (obj is Component c)
                {
                    if (c is MonoBehaviour mb && mb.awoken)
                        Call(mb, "OnDestroy");
                    c.destroyed = true;
                    c.owner.components.Remove(c);
                }
            }
        }

        /// <summary>
        /// Only OnDestroy is called here. Unity also calls OnDisable first on scripts that were
        /// enabled on an active object.
        /// </summary>
        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList())
                DestroyTree(child.gameObject);
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                if (mb.awoken)
                    Call(mb, "OnDestroy");
            foreach (Component c in go.components)
                c.destroyed = true;
            go.destroyed = true;
            go.transform.parentTransform?.children.Remove(go.transform);
            objects.Remove(go);
        }

        // ---- scenes, prefabs and layout files ----

        internal static void LoadScene(string name) => pendingScene = name;

        static void LoadPendingScene()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject root in objects.Where(o => o.transform.parent == null).ToList())
                DestroyTree(root);
            pendingDestroy.Clear();
            routines.Clear();
            List<GameObject> made = Build(DataPath("Scenes/" + name + ".txt"), true, null);
            Print("scene: " + name);
            WakeAll(made);
        }

        internal static GameObject LoadPrefab(string file, string name)
        {
            GameObject prefab = Build(file, false, name)[0];
            prefab.layoutPath = file;
            return prefab;
        }

        /// <summary>
        /// The copy is rebuilt from the original's layout file rather than cloned. Changes made to
        /// the original at run time are not carried over as Unity would carry them, and an object
        /// without a layoutPath, which only LoadPrefab sets, cannot be copied.
        /// </summary>
        internal static GameObject Instantiate(GameObject original, (Vector3 position, Quaternion rotation)? pose)
        {
            List<GameObject> made = Build(original.layoutPath, true, original.name + "(Clone)");
            if (pose.HasValue)
            {
                made[0].transform.position = pose.Value.position;
                made[0].transform.rotation = pose.Value.rotation;
            }
            WakeAll(made);
            return made[0];
        }

        /// <summary>
        /// Builds the objects of a layout file: one line per object, its path ('.' for a prefab's
        /// root), component type names, then pos=, scale=, layer=, tag=, trigger, inactive, options=.
        /// </summary>
        static List<GameObject> Build(string file, bool inScene, string rootName)
        {
            var byPath = new Dictionary<string, GameObject>();
            var made = new List<GameObject>();
            foreach (string raw in File.ReadAllLines(file))
            {
                string[] words = raw.Split('#')[0].Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                string path = words[0];
                int slash = path.LastIndexOf('/');
                string parentPath = path == "." ? null : slash >= 0 ? path.Substring(0, slash) : rootName != null ? "." : null;
                var go = new GameObject(path == "." ? rootName : path.Substring(slash + 1), words.Contains("RectTransform"), inScene);
                if (parentPath != null)
                    go.transform.SetParent(byPath[parentPath].transform, false);
                byPath[path] = go;
                made.Add(go);
                foreach (string word in words.Skip(1).Where(w => !w.Contains('=')))
                {
                    if (word == "inactive")
                        go.activeFlag = false;
                    else if (word == "trigger")
                        foreach (Collider c in go.components.OfType<Collider>())
                            c.isTrigger = true;
                    else if (word != "RectTransform")
                        AddComponent(go, ComponentType(word), false);
                }
                foreach (string word in words.Skip(1).Where(w => w.Contains('=')))
                {
                    string value = word.Substring(word.IndexOf('=') + 1);
                    switch (word.Substring(0, word.IndexOf('=')))
                    {
                        case "pos": go.transform.localPosition = ParseVector(value); break;
                        case "scale": go.transform.localScale = ParseVector(value); break;
                        case "layer": go.layer = int.Parse(value); break;
                        case "tag": go.tag = value; break;
                        case "options":
                            go.GetComponent<UI.Dropdown>().options = value.Split('|').Select(t => new UI.Dropdown.OptionData { text = t }).ToList();
                            break;
                        default: throw new InvalidDataException(file + ": unknown option " + word);
                    }
                }
            }
            return made;
        }

        static Vector3 ParseVector(string text)
        {
            float[] v = text.Split(',').Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }

        /// <summary>A component type by its class name, Unity's or the game's scripts'.</summary>
        static System.Type ComponentType(string name)
        {
            if (componentTypes.Count == 0)
            {
                // The scripts' assembly, loaded as the engine loads a game's scripts.
                try { Assembly.Load("Game"); } catch (FileNotFoundException) { }
                foreach (Assembly a in System.AppDomain.CurrentDomain.GetAssemblies())
                    if (a == typeof(Component).Assembly || a.GetReferencedAssemblies().Any(n => n.Name == "UnityEngine"))
                        foreach (System.Type t in a.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t)))
                            componentTypes[t.Name] = t;
            }
            return componentTypes.TryGetValue(name, out System.Type type) ? type : throw new InvalidDataException("no component type " + name);
        }
    }
}
