// Stand-in for the Unity engine (not the engine): the host's side of it. It keeps the loaded scene,
// wakes and starts the components, runs one frame a call (Starts, Updates, nav agents, trigger
// contacts, due destroys) and replaces the scene with the one the host builds for an index.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<(Object target, float left)> pendingDestroy = new List<(Object, float)>();
        private static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static bool building;
        private static int pendingScene = -1;

        /// <summary>Builds the objects of the scene with the given index; the host sets it.</summary>
        public static Action<int> SceneBuilder;

        public static int LoadedScene { get; private set; } = -1;

        /// <summary>How many scenes have been loaded, so a reload of the same index shows.</summary>
        public static int Loads { get; private set; }

        public static bool QuitRequested { get; internal set; }

        internal static KeyCode keyDown = KeyCode.None;

        /// <summary>Every object of the loaded scene, active or not, in the order they were made.</summary>
        public static IEnumerable<GameObject> AllObjects => objects.Where(g => !g.destroyed && !g.isAsset);

        internal static IEnumerable<GameObject> SceneObjects => AllObjects.Where(g => g.activeInHierarchy);

        internal static IEnumerable<T> Active<T>() where T : Component
            => SceneObjects.SelectMany(g => g.components.OfType<T>()).ToList();

        public static void LoadScene(int index)
        {
            foreach (GameObject root in AllObjects.Where(g => g.transform.parent == null).ToList())
                DestroyNow(root);
            objects.Clear();
            behaviours.Clear();
            pendingDestroy.Clear();
            contacts.Clear();
            pendingScene = -1;
            LoadedScene = index;
            Loads++;
            building = true;
            try
            {
                SceneBuilder(index);
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in objects.ToList())
                if (!go.isAsset && go.activeInHierarchy)
                    Wake(go);
            DestroyDue(false);
        }

        internal static void RequestScene(int index) => pendingScene = index;

        public static void PressKey(KeyCode key) => keyDown = key;

        /// <summary>Runs one frame; input, if given, is the user's event of this frame.</summary>
        public static void Frame(float seconds = 0.02f, Action input = null)
        {
            Time.deltaTime = seconds * Time.timeScale;
            DestroyDue(false);
            foreach (MonoBehaviour mb in behaviours.ToList())
                if (!mb.started && !mb.destroyed && mb.awakened && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            if (input != null)
                Guard(input, "input");
            foreach (MonoBehaviour mb in behaviours.ToList())
                if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                    Call(mb, "Update");
            foreach (NavMeshAgent agent in Active<NavMeshAgent>())
                agent.Move(Time.deltaTime);
            TouchColliders();
            DestroyDue(true);
            keyDown = KeyCode.None;
            if (pendingScene >= 0)
                LoadScene(pendingScene);
        }

        /// <summary>Sends a message (such as OnMouseDown) to every script of an object.</summary>
        public static void SendMessage(GameObject go, string message, object argument = null)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                Call(mb, message, argument);
        }

        internal static void Register(GameObject go) => objects.Add(go);

        internal static void Attach(GameObject go, Component component)
        {
            component.gameObject = go;
            go.components.Add(component);
            if (component is MonoBehaviour mb)
                behaviours.Add(mb);
        }

        internal static void Awake(Component component)
        {
            if (building || component.awakened || component.gameObject.isAsset)
                return;
            component.awakened = true;
            if (component is MonoBehaviour mb)
                Call(mb, "Awake");
        }

        internal static void Wake(GameObject go)
        {
            if (building || go.isAsset)
                return;
            foreach (Component component in go.components.ToList())
                if (go.activeInHierarchy)
                    Awake(component);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeInHierarchy)
                    Wake(child.gameObject);
        }

        /// <summary>Turns an object and its children into an asset (a prefab): never found, never updated.</summary>
        public static void MakeAsset(GameObject go)
        {
            go.isAsset = true;
            objects.Remove(go);
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>())
                behaviours.Remove(mb);
            foreach (Transform child in go.transform.children)
                MakeAsset(child.gameObject);
        }

        internal static void Destroy(Object target, float delay)
        {
            if (target != null)
                pendingDestroy.Add((target, delay));
        }

        private static void DestroyDue(bool endOfFrame)
        {
            var due = pendingDestroy.Where(p => p.left <= 0).ToList();
            pendingDestroy.RemoveAll(p => p.left <= 0);
            if (endOfFrame)
                for (int i = 0; i < pendingDestroy.Count; i++)
                    pendingDestroy[i] = (pendingDestroy[i].target, pendingDestroy[i].left - Time.deltaTime);
            foreach (var p in due)
                DestroyNow(p.target);
        }

        private static void DestroyNow(Object target)
        {
            if (target == null)
                return;
            GameObject go = target as GameObject;
            List<Component> gone = go == null ? new List<Component> { (Component)target } : go.components.ToList();
            foreach (MonoBehaviour mb in gone.OfType<MonoBehaviour>())
                if (mb.awakened)
                    Call(mb, "OnDestroy");
            if (go == null)
            {
                ((Component)target).gameObject.components.Remove((Component)target);
                behaviours.Remove(target as MonoBehaviour);
                target.destroyed = true;
                return;
            }
            foreach (Transform child in go.transform.children.ToList())
                DestroyNow(child.gameObject);
            go.transform.parent = null;
            foreach (Component c in gone)
            {
                c.destroyed = true;
                behaviours.Remove(c as MonoBehaviour);
            }
            objects.Remove(go);
            go.destroyed = true;
        }

        private static void TouchColliders()
        {
            List<Collider> colliders = Active<Collider>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Any two enabled colliders on different objects count when they touch, as
                    // long as one of them is a trigger, and no Rigidbody is needed; Unity sends
                    // trigger messages only when one side has a Rigidbody.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Touches(b))
                        continue;
                    now.Add((a, b));
                    if (contacts.Contains((a, b)))
                        continue;
                    // Only OnTriggerEnter is sent, once per new contact; this stub has no
                    // OnTriggerStay, OnTriggerExit or collision messages, all of which Unity
                    // sends.
                    SendMessage(a.gameObject, "OnTriggerEnter", b);
                    SendMessage(b.gameObject, "OnTriggerEnter", a);
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        private static void Call(MonoBehaviour mb, string message, object argument = null)
        {
            Type type = mb.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                                         null, argument == null ? Type.EmptyTypes : new[] { argument is Collider ? typeof(Collider) : argument.GetType() }, null);
                messages[(type, message)] = method;
            }
            if (method != null)
                Guard(() => method.Invoke(mb, argument == null ? null : new[] { argument }), type.Name + "." + message);
        }

        private static void Guard(Action action, string where)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + where + ")");
            }
        }

        internal static T Clone<T>(T original, Vector3? position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyHierarchy(source, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = position.HasValue ? rotation : source.transform.rotation;
            if (copy.activeInHierarchy)
                Wake(copy);
            return (T)map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf_ = source.activeSelf_ };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component cc = (Component)Activator.CreateInstance(c.GetType());
                Attach(copy, cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyHierarchy(child.gameObject, map);
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
                childCopy.transform.localRotation = child.localRotation;
            }
            return copy;
        }

        // Copies what Unity serializes: public fields and [SerializeField] ones of serializable types.
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized && !f.IsInitOnly && Serializable(f.FieldType))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        private static bool Serializable(Type t)
            => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector3) || t == typeof(Quaternion)
               || t == typeof(Color) || t == typeof(LayerMask) || typeof(Object).IsAssignableFrom(t)
               || (t.IsArray && Serializable(t.GetElementType()))
               || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]));

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object copy) ? copy : o;
                case Array array:
                    Array newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++)
                        newArray.SetValue(Remap(array.GetValue(i), map), i);
                    return newArray;
                case IList list:
                    IList newList = (IList)Activator.CreateInstance(list.GetType());
                    foreach (object item in list)
                        newList.Add(Remap(item, map));
                    return newList;
                default:
                    return value;
            }
        }
    }
}
