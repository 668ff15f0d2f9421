// Stand-in for the Unity engine: only the members that Program calls and the few that the start needs to
// play the host. GameObjects keep their names, parents, children, active state and components, and draw
// nothing. AddComponent fills each serialized field still null with a blank placeholder, as a prefab would
// hold it, then sends Awake and Start; Resources serves the prefabs that the host registered and the text
// files beside the program; the scenes, the log and the audio only print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        private static readonly MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public virtual string name { get; set; }

        /// <summary>
        /// Unity's bool conversion is also false for destroyed objects; here it only tests for a
        /// null reference.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return null != (object)o;
        }

        /// <summary>
        /// Unity names the clone's root with a (Clone) suffix, skips Awake on inactive objects and
        /// calls Start later; this stub keeps every name and calls Awake and Start at once on every
        /// copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            GameObject copy = original.Copy(copies);
            List<Component> components = copies.Values.OfType<Component>().ToList();
            foreach (Component component in components)
            {
                foreach (FieldInfo field in Fields(component))
                {
                    field.SetValue(component, CopyValue(field.GetValue(component), copies));
                }
            }
            copy.transform.SetParent(parent);
            components.ForEach(component => GameObject.Send(component, "Awake", null));
            components.ForEach(component => GameObject.Send(component, "Start", null));
            return copy;
        }

        internal static object Clone(object value)
        {
            return clone.Invoke(value, null);
        }

        internal static bool IsSerializable(Type type)
        {
            return type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly == typeof(Object).Assembly;
        }

        internal static IEnumerable<FieldInfo> Fields(object target)
        {
            for (Type type = target.GetType(); null != type; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return field;
                }
            }
        }

        private static object CopyValue(object value, Dictionary<object, object> copies)
        {
            if (null == value)
            {
                return null;
            }
            if (copies.TryGetValue(value, out object copy))
            {
                return copy;
            }
            if (value is Array array)
            {
                Array copyArray = (Array)array.Clone();
                for (int i = 0; i < array.Length; ++i)
                {
                    copyArray.SetValue(CopyValue(array.GetValue(i), copies), i);
                }
                return copyArray;
            }
            if (false == IsSerializable(value.GetType()))
            {
                return value;
            }
            copy = Clone(value);
            foreach (FieldInfo field in Fields(copy))
            {
                field.SetValue(copy, CopyValue(field.GetValue(copy), copies));
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (null == transform.parent || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Unity also sends OnEnable or OnDisable to the components; this stub only stores the
            // flag.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Fill(component);
            Send(component, "Awake", null);
            Send(component, "Start", null);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity logs an error by default when no component has the method; here a missing method
        /// is skipped silently.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            components.ToList().ForEach(component => Send(component, methodName, value));
        }

        internal static void Send(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, null == value ? null : new[] { value });
        }

        internal GameObject Copy(Dictionary<object, object> copies)
        {
            GameObject copy = new GameObject(name) { activeSelf = activeSelf };
            copies[this] = copy;
            foreach (Component component in components)
            {
                Component copyComponent = (Component)Clone(component);
                copies[component] = copyComponent;
                copy.components.Add(copyComponent);
            }
            for (int i = 0; i < transform.childCount; ++i)
            {
                transform.GetChild(i).gameObject.Copy(copies).transform.SetParent(copy.transform);
            }
            return copy;
        }

        private void Fill(object target)
        {
            foreach (FieldInfo field in Fields(target))
            {
                if (false == field.IsPublic && false == field.IsDefined(typeof(SerializeField)))
                {
                    continue;
                }
                object value = field.GetValue(target);
                Type type = field.FieldType;
                if (typeof(GameObject) == type && null == value)
                {
                    field.SetValue(target, Child(field.Name));
                }
                else if (typeof(Component).IsAssignableFrom(type) && null == value)
                {
                    field.SetValue(target, Child(field.Name).AddComponent(type));
                }
                else if (IsSerializable(type))
                {
                    value = value ?? Activator.CreateInstance(type);
                    field.SetValue(target, value);
                    Fill(value);
                }
            }
        }

        private GameObject Child(string childName)
        {
            GameObject child = new GameObject(childName);
            child.transform.SetParent(transform);
            return child;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string childName in path.Split('/'))
            {
                found = found?.children.Find(child => child.name == childName);
            }
            return found;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Unity plays the clip; this stub only logs its name.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("[Sound] " + clip.name);
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static void Register(string path, GameObject prefab)
        {
            prefabs[path] = prefab;
        }

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(TextAsset) == typeof(T))
            {
                return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"))) as T;
            }
            if (typeof(GameObject) == typeof(T))
            {
                return prefabs.GetValueOrDefault(path) as T;
            }
            // Unity returns null when nothing is at the path; this stub makes a new asset named by
            // the path for any other type.
            T asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = path;
            return asset;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape,
    }

    public static class Input
    {
        public static KeyCode pressedKey;

        /// <summary>
        /// In Unity this is true only in the frame the key went down; here it stays true while
        /// pressedKey holds the key.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return pressedKey == key;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return x <= point.x && point.x < x + width && y <= point.y && point.y < y + height;
        }
    }

    public class GUIStyle
    {
        public int fontSize;

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
        }
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Vector2? click;

        /// <summary>
        /// Unity draws the button and reports a user click on it; here nothing is drawn, text and
        /// style are ignored, and the result is whether the stored click point lies in the rect.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return click.HasValue && position.Contains(click.Value);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene { get; private set; }

        public static void LoadScene(string sceneName)
        {
            // Unity loads the scene, finishing in a later frame; this stub only records the name
            // and logs it.
            loadedScene = sceneName;
            Debug.Log("[Scene] " + sceneName);
        }
    }
}
