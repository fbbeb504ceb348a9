// Stand-in for Unity: time, input, the player's outputs (URLs, page calls, sounds, ads, full
// screen, log lines), saved data, resources, scene loading, the web request and plain holders.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// In Unity, deltaTime is the measured length of each frame. Here it is always 0.02 seconds
        /// scaled by timeScale, so a timeScale of 0 gives a delta of 0.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static bool held, down, up;

        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Unity also reports buttons 1 and 2. In this stub only button 0 can ever read as pressed.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        internal static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void SetMouse(bool press)
        {
            down |= press && !held;
            up |= !press && held;
            held = press;
        }

        internal static void EndFrame() => down = up = false;
    }

    public enum RuntimePlatform { LinuxPlayer, WebGLPlayer }

    public static class Application
    {
        /// <summary>
        /// Unity reports the platform it is actually running on. This stub always answers
        /// LinuxPlayer.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Unity opens the URL in a browser, and ExternalCall runs a function in the hosting web
        /// page. Here both only print the call.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("url: " + url);
        public static void ExternalCall(string functionName, params object[] args) =>
            Engine.Print("page: " + functionName + "(" + string.Join(", ", args) + ")");
    }

    public static class Screen
    {
        static bool full;

        public static bool fullScreen
        {
            get => full;
            set { full = value; Engine.Print("full screen: " + (value ? "on" : "off")); }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
        /// <summary>
        /// Empty here. Unity draws the line in the editor's scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    /// <summary>Saved data in PlayerPrefs.txt beside the running program: a line per key.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath => Engine.DataPath("PlayerPrefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = !File.Exists(FilePath) ? new Dictionary<string, string>() :
                        File.ReadAllLines(FilePath).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]);
                return values;
            }
        }

        static string Get(string key, char type) =>
            Values.TryGetValue(key, out string v) && v[0] == type ? v.Substring(2) : null;

        static void Set(string key, char type, string value)
        {
            Values[key] = type + ":" + value;
            Save();
        }

        /// <summary>
        /// Unity writes PlayerPrefs to disk on PlayerPrefs.Save or when the application quits. This
        /// stub rewrites the whole file after every set or delete.
        /// </summary>
        static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value));

        public static int GetInt(string key) => int.TryParse(Get(key, 'i'), out int v) ? v : 0;
        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString());
        public static float GetFloat(string key) =>
            float.TryParse(Get(key, 'f'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : 0;
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        public static string GetString(string key) => Get(key, 's') ?? string.Empty;
        public static void SetString(string key, string value) => Set(key, 's', value);

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }

    /// <summary>src/Resources/PATH.txt is a prefab's layout, src/Resources/PATH.wav a sound.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (!loaded.TryGetValue(path, out Object asset))
            {
                string file = Engine.DataPath("Resources/" + path);
                if (File.Exists(file + ".txt"))
                    asset = Engine.LoadPrefab(file + ".txt", Path.GetFileName(path));
                else if (File.Exists(file + ".wav"))
                    asset = new AudioClip { name = Path.GetFileName(path) };
                loaded[path] = asset;
            }
            return asset;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1, pitch = 1, spatialBlend;
        bool playing;

        /// <summary>Prints the sound when it starts; a blank clip that does not loop is over at once.</summary>
        public void Play()
        {
            // Unlike Unity, which restarts a clip that is already playing, a second Play is
            // ignored while playing is true.
            if (playing || clip == null)
                return;
            Engine.Print("sound: " + clip.name);
            // In Unity, isPlaying stays true for the length of the clip. Here it becomes false at
            // once unless loop is set.
            playing = loop;
        }

        public bool isPlaying => playing;

        public void Stop() => playing = false;
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal string playing;

        public AnimationState this[string clipName] =>
            states.TryGetValue(clipName, out AnimationState s) ? s : states[clipName] = new AnimationState();

        /// <summary>
        /// Only records the name. Nothing is animated.
        /// </summary>
        public void Play(string clipName) => playing = clipName;
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class SkinnedMeshRenderer : Behaviour
    {
        public Mesh sharedMesh;
    }

    public class LineRenderer : Behaviour
    {
        internal readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class FlareLayer : Behaviour
    {
    }

    public class GUILayer : Behaviour
    {
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>A real HTTP POST of the form, made in the background with HttpClient.</summary>
    public class WWW
    {
        readonly Task request;

        public WWW(string url, WWWForm form)
        {
            request = Task.Run(async () =>
            {
                try
                {
                    using var client = new HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };
                    using HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    text = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (System.Exception e)
                {
                    error = e.Message;
                }
            });
        }

        public bool isDone => request.IsCompleted;
        public string error { get; private set; }
        public string text { get; private set; } = string.Empty;

        internal void Wait() => request.Wait();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is built at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Always ready; an ad is printed and over at once.</summary>
    public static class Advertisement
    {
        /// <summary>
        /// Fixed values: an ad is always ready and is never reported as showing, so a shown ad has
        /// no duration.
        /// </summary>
        public static bool isShowing => false;
        public static bool IsReady() => true;
        public static void Show() => Engine.Print("ad: shown");
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>Stand-in for Unity's Standard Assets: reads Input's axes.</summary>
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}
