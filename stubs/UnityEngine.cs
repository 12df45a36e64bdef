// Stand-in for the Unity engine, which can't run here: the members that src/ calls, and a plain
// frame loop (PlayerLoop) with which a host builds and runs a scene. Nothing is drawn or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Object
        {
            return PlayerLoop.Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Copies each component's fields shallowly with MemberwiseClone and skips child objects,
        /// whereas Unity clones the whole hierarchy and remaps references inside it. Passing a
        /// component fails the cast here, though Unity would clone its GameObject.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = source.transform.position;
            foreach (var component in source.components.Where(c => !(c is Transform)))
                copy.Attach(component.Copy());
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.awake = behaviour.started = false;
                if (activeSelf)
                    behaviour.Enable();
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (value)
                    behaviour.Enable();
                else
                    PlayerLoop.Call(behaviour, "OnDisable");
            }
        }

        /// <summary>
        /// With no receiving method this throws MissingMethodException, whereas Unity's default
        /// only logs an error and carries on.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= PlayerLoop.Call(behaviour, methodName, value);
            if (!received)
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
        }

        /// <summary>
        /// Checks activeSelf only, so an active child of an inactive parent is still found here.
        /// Unity's Find skips objects that are not active in the hierarchy, and
        /// FindGameObjectWithTag below differs in the same way.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return PlayerLoop.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        internal void Enable()
        {
            if (!awake)
            {
                awake = true;
                PlayerLoop.Call(this, "Awake");
            }
            PlayerLoop.Call(this, "OnEnable");
        }

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Step(routine);
        }
    }

    /// <summary>
    /// The host's side: every GameObject in the order made, and frames run as Unity's player loop
    /// runs them, calling the scripts' own methods by name.
    /// </summary>
    public static class PlayerLoop
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, float wakeAt)> waiting = new List<(IEnumerator, float)>();
        static float time;

        public static void Clear()
        {
            Objects.Clear();
            waiting.Clear();
            time = 0;
            RenderSettings.skybox = null;
        }

        public static void Frame()
        {
            time += Time.deltaTime;
            var behaviours = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf))
                Call(behaviour, "Update");
            foreach (var due in waiting.Where(w => w.wakeAt <= time).ToList())
            {
                waiting.Remove(due);
                Step(due.routine);
            }
        }

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++)
                Frame();
        }

        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        internal static bool Call(MonoBehaviour behaviour, string name, object value = null)
        {
            var method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
                Step(routine);
            return true;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent { get; private set; }
        readonly List<Transform> children = new List<Transform>();

        public int childCount => children.Count;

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

        /// <summary>
        /// Adds the angles straight onto eulerAngles, so values can pass 360. Unity rotates through
        /// a quaternion and reports eulerAngles between 0 and 360.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        // Moves by translation as given: nothing here is ever turned before it moves.
        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 left => new Vector3(-1, 0, 0);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    /// <summary>
    /// Saved game state, kept in memory, with the keys in order for the host to read.
    /// </summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> Saved = new SortedDictionary<string, int>(StringComparer.Ordinal);

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Saved.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Saved[key] = value;
        }

        public static void DeleteAll()
        {
            Saved.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// deltaTime is a fixed value here, whereas Unity measures it anew each frame.
    /// </summary>
    public static class Time
    {
        // A power of two, so that frames add up to whole seconds exactly.
        public static float deltaTime => 1f / 32;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 force, forcePosition;

        /// <summary>
        /// Replaces any earlier force, whereas Unity adds up all forces applied within a physics
        /// step.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            this.force = force;
            forcePosition = position;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Material : Object { }

    public class AudioSource : Behaviour { }

    public class AudioClip : Object { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement { }
