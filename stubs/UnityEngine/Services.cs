// A stand-in of the Unity engine: time, input, assets, the display, the cursor, scenes, JSON and the
// log, as far as src/ calls them. EngineHost drives what changes from frame to frame.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return EngineHost.delta; } }

        public static float time { get { return (float)EngineHost.now; } }
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key); }

        public static bool GetMouseButtonDown(int button) { return EngineHost.buttonsDown.Contains(button); }
    }

    public class TextAsset : Object
    {
        internal string text;

        public override string ToString() { return text; }
    }

    public class Sprite : Object { }

    public class Texture2D : Object { }

    public class AudioClip : Object { }

    /// <summary>
    /// Assets under Resources/ beside the game assembly. Text is read from path.txt; art, sound and
    /// video are blank placeholders named after their file; prefabs are the ones the host registered.
    /// </summary>
    public static class Resources
    {
        static string Root { get { return Path.Combine(System.AppContext.BaseDirectory, "Resources"); } }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        static Object Load(string path, System.Type type)
        {
            if (EngineHost.prefabs.TryGetValue(path, out GameObject prefab)) return type.IsInstanceOfType(prefab) ? prefab : null;
            string folder = Path.Combine(Root, Path.GetDirectoryName(path));
            if (!Directory.Exists(folder)) return null;
            string file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault();
            return file == null ? null : FromFile(file, type);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder).OrderBy(f => f).Select(f => FromFile(f, typeof(T)) as T).Where(a => a != null).ToArray();
        }

        static Object FromFile(string file, System.Type type)
        {
            if (type == typeof(TextAsset) || (type == typeof(Object) && file.EndsWith(".txt")))
                return file.EndsWith(".txt") ? new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) } : null;
            // Only prefabs the host registered load as GameObjects; a file found for GameObject,
            // or for plain Object when it is not text, gives null here, where Unity loads the
            // asset.
            if (type == typeof(Object) || type == typeof(GameObject)) return null;
            var asset = (Object)System.Activator.CreateInstance(type);
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }

    public static class Application
    {
        public static string persistentDataPath;

        static Assembly Game
        {
            get { return System.AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "Game"); }
        }

        public static string productName { get { return Game.GetCustomAttribute<AssemblyProductAttribute>().Product; } }

        public static string version { get { return Game.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion; } }
    }

    /// <summary>A stand-in display with a short fixed list of resolutions.</summary>
    public static class Screen
    {
        public static Resolution[] resolutions { get; private set; }
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; private set; }

        static Screen() { Reset(); }

        internal static void Reset()
        {
            resolutions = new[] { Mode(1280, 720), Mode(1600, 900), Mode(1920, 1080) };
            SetResolution(1920, 1080, true);
            ApplyPending();
        }

        static Resolution Mode(int w, int h) { return new Resolution { width = w, height = h, refreshRate = 60 }; }

        public static Resolution currentResolution { get { return Mode(width, height); } }

        public static void SetResolution(int w, int h, bool full) { SetResolution(w, h, full, 60); }

        /// <summary>As in Unity, the switch happens when the current frame is finished.</summary>
        public static void SetResolution(int w, int h, bool full, int preferredRefreshRate)
        {
            // preferredRefreshRate is ignored here and currentResolution always reports 60; Unity
            // uses the rate asked for where the display offers it.
            pending = (w, h, full);
        }

        static (int w, int h, bool full)? pending;

        internal static void ApplyPending()
        {
            if (pending == null) return;
            (width, height, fullScreen) = pending.Value;
            pending = null;
        }
    }

    public static class Cursor
    {
        /// <summary>The texture last set as the cursor, kept so it can be read.</summary>
        public static Texture2D current;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { current = texture; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    /// <summary>Public fields of serializable classes, through System.Text.Json; engine objects are not written.</summary>
    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json also writes public properties; Unity's JsonUtility writes fields only,
        /// including private ones marked SerializeField, which are left out here.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, Converters = { new NoEngineObjects() } };

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }

        class NoEngineObjects : JsonConverterFactory
        {
            public override bool CanConvert(System.Type type) { return typeof(Object).IsAssignableFrom(type); }

            public override JsonConverter CreateConverter(System.Type type, JsonSerializerOptions o)
            {
                return (JsonConverter)System.Activator.CreateInstance(typeof(Skip<>).MakeGenericType(type));
            }
        }

        class Skip<T> : JsonConverter<T> where T : Object
        {
            public override T Read(ref Utf8JsonReader reader, System.Type type, JsonSerializerOptions o)
            {
                reader.Skip();
                return null;
            }

            /// <summary>
            /// Engine objects are written as null here; Unity writes a reference holding the
            /// object's instance id.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions o) { writer.WriteNullValue(); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        internal static Scene activeScene;

        /// <summary>The host builds the loaded scene's objects here.</summary>
        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return activeScene; }

        /// <summary>Loads at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) { EngineHost.sceneToLoad = sceneName; }

        internal static void RaiseLoaded() { sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single); }

        internal static void Reset()
        {
            activeScene = new Scene();
            sceneLoaded = null;
        }
    }
}
