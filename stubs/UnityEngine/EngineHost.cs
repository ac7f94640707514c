// A stand-in of the Unity engine: the host surface that plays the Unity player. The example and the
// tests run frames, press keys and register editor-made prefabs through it; src/ never calls it.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public double due;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static double now;
        internal static float delta;
        internal static int frames;
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static HashSet<int> buttonsDown = new HashSet<int>();
        internal static string sceneToLoad;

        /// <summary>Empties the world and sets the folder Application.persistentDataPath points at.</summary>
        public static void Reset(string persistentDataPath)
        {
            objects.Clear();
            toDestroy.Clear();
            invokes.Clear();
            prefabs.Clear();
            keysDown.Clear();
            buttonsDown.Clear();
            now = 0;
            delta = 0;
            frames = 0;
            sceneToLoad = null;
            SceneManager.Reset();
            Application.persistentDataPath = persistentDataPath;
            Screen.Reset();
            Cursor.current = null;
            AudioListener.volume = 1;
        }

        /// <summary>Makes the key read as pressed down during the next frame.</summary>
        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        /// <summary>Makes the mouse button read as pressed down during the next frame.</summary>
        public static void PressMouseButton(int button) { buttonsDown.Add(button); }

        public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }

        /// <summary>
        /// Keeps a prefab made in the editor under its Resources path. Build it inactive: it leaves
        /// the scene and becomes an active asset without running any script.
        /// </summary>
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            foreach (GameObject go in prefab.transform.Tree()) objects.Remove(go);
            prefab.isAsset = true;
            prefab.active = true;
            prefabs[path] = prefab;
        }

        /// <summary>Runs one frame: scene load, Start, Update, due invokes, then the end-of-frame destroys.</summary>
        public static void Frame(float deltaTime)
        {
            now += deltaTime;
            delta = deltaTime;
            frames++;
            if (sceneToLoad != null) LoadPendingScene();
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour mb in Running())
                    if (!mb.started)
                    {
                        mb.started = true;
                        again = true;
                        mb.Call("Start");
                    }
            }
            foreach (MonoBehaviour mb in Running())
                if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy) mb.Call("Update");
            foreach (PendingInvoke p in invokes.ToArray())
            {
                if (p.due > now + 1e-6) continue;
                invokes.Remove(p);
                if (p.target && p.target.gameObject.activeInHierarchy)
                    p.target.Call(p.method);
            }
            DestroyQueued();
            Screen.ApplyPending();
            keysDown.Clear();
            buttonsDown.Clear();
        }

        static List<MonoBehaviour> Running()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour mb && mb.enabled) list.Add(mb);
            return list;
        }

        static void LoadPendingScene()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keptOnLoad) toDestroy.Add(go);
            DestroyQueued();
            SceneManager.activeScene = new Scene { name = sceneToLoad };
            sceneToLoad = null;
            SceneManager.RaiseLoaded();
        }

        static void DestroyQueued()
        {
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (o.destroyed) continue;
                if (o is GameObject go) DestroyTree(go);
                else if (o is Component c) DestroyComponent(c, c.gameObject.activeInHierarchy);
                else o.destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            List<GameObject> tree = go.transform.Tree();
            var wasActive = new List<bool>();
            foreach (GameObject g in tree) wasActive.Add(g.activeInHierarchy);
            go.transform.SetParent(null);
            for (int i = 0; i < tree.Count; i++)
            {
                foreach (Component c in tree[i].components.ToArray()) DestroyComponent(c, wasActive[i]);
                tree[i].destroyed = true;
                objects.Remove(tree[i]);
            }
        }

        static void DestroyComponent(Component c, bool wasActive)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb && mb.awoken)
            {
                if (wasActive && mb.enabled) mb.Call("OnDisable");
                mb.Call("OnDestroy");
            }
            c.destroyed = true;
            if (!(c is Transform)) c.gameObject.components.Remove(c);
            invokes.RemoveAll(p => p.target == (object)c);
        }

        // Instantiate: a deep copy of the tree; references inside the tree point to the copy.
        internal static Object Clone(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            foreach (GameObject g in copy.transform.Tree())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled) mb.Activate();
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, true) { active = source.active };
            map[source] = copy;
            foreach (Component c in source.components)
            {
                var nc = NewComponent(c.GetType());
                nc.owner = copy;
                copy.components.Add(nc);
                map[c] = nc;
            }
            Transform from = source.transform, to = copy.transform;
            if (parent != null) to.SetParent(parent);
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            if (from is RectTransform rf) ((RectTransform)to).sizeDelta = rf.sizeDelta;
            foreach (Transform child in from.children) CopyTree(child.gameObject, to, map);
            return copy;
        }

        // A script's serialized fields are never null in Unity: strings are empty, arrays and lists
        // empty, and serializable classes made.
        internal static Component NewComponent(System.Type type)
        {
            var c = (Component)System.Activator.CreateInstance(type);
            if (c is MonoBehaviour) InitSerialized(c, type, 0);
            return c;
        }

        static void InitSerialized(object target, System.Type type, int depth)
        {
            // Fills only public fields that are null; Unity also fills private fields marked
            // SerializeField.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(target) != null || f.IsInitOnly) continue;
                System.Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(target, "");
                else if (t.IsArray) f.SetValue(target, System.Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, System.Activator.CreateInstance(t));
                else if (depth < 7 && t.IsClass && t.IsDefined(typeof(System.SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(System.Type.EmptyTypes) != null)
                {
                    object value = System.Activator.CreateInstance(t);
                    InitSerialized(value, t, depth + 1);
                    f.SetValue(target, value);
                }
            }
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            // Copies every declared instance field, private and non-serialized ones too; Unity's
            // Instantiate copies only serialized fields and leaves the rest as a new instance has
            // them.
            for (System.Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (!typeof(Events.UnityEvent).IsAssignableFrom(f.FieldType))
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is System.Array array)
            {
                var copy = (System.Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)System.Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            // Other class values, serializable ones included, are shared with the original here;
            // Unity's Instantiate gives the copy its own.
            return value;
        }
    }
}
