// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here. It holds the
// members the scripts call, and the engine's part that the example plays: frames (Engine.RunFrame),
// messages by name to active objects, coroutine waits and trigger entries (Collider.TriggerEnter).
// No physics, no rendering, no Euler maths: position and eulerAngles are stored as set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal IEnumerable<MonoBehaviour> behaviours => components.OfType<MonoBehaviour>();

        /// <summary>
        /// An object switched on for the first time wakes at once, as the engine does.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            if (value)
                Engine.WakeAll();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Calls the named method, private ones too, on each script of an active object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return;
            foreach (var behaviour in behaviours.ToList())
                behaviour.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var arguments = method?.GetParameters().Length == 1 ? new[] { value } : null;
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        /// <summary>
        /// Runs the routine to its first yield; the frames resume it when its wait is over.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine(this, routine));
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];
    }

    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>
        /// The engine's part: other enters this trigger. An enabled collider on an active object
        /// passes OnTriggerEnter to its scripts.
        /// </summary>
        public void TriggerEnter(Collider other)
        {
            if (enabled)
                gameObject.SendMessage("OnTriggerEnter", other);
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Sprite : Object
    {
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

        public static Vector3 zero => new Vector3();

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// The engine's frame loop: Awake on first activation, Start before a script's first frame,
    /// Update every frame, then the coroutines whose wait is over.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            internal readonly MonoBehaviour owner;
            internal readonly IEnumerator body;
            internal float wait;

            internal Routine(MonoBehaviour owner, IEnumerator body)
            {
                this.owner = owner;
                this.body = body;
            }
        }

        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// Drops every object and routine, as loading a new scene does.
        /// </summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            routines.Clear();
        }

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            WakeAll();
            foreach (var behaviour in Active().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in Active().Where(b => b.enabled && b.started))
                behaviour.Call("Update");
            foreach (var routine in routines.ToList())
            {
                // An inactive object runs no coroutine.
                if (!routine.owner.gameObject.activeInHierarchy)
                    routines.Remove(routine);
                else if ((routine.wait -= deltaTime) <= 0)
                {
                    routines.Remove(routine);
                    Resume(routine);
                }
            }
        }

        internal static void WakeAll()
        {
            foreach (var behaviour in Active().Where(b => !b.awake))
            {
                behaviour.awake = true;
                behaviour.Call("Awake");
            }
        }

        internal static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
                return;
            routine.wait = routine.body.Current is WaitForSeconds wait ? wait.seconds : 0;
            routines.Add(routine);
        }

        /// <summary>
        /// The scripts on active objects, each object checked as it is reached.
        /// </summary>
        static IEnumerable<MonoBehaviour> Active() => GameObject.all.ToList().Where(o => o.activeInHierarchy)
            .SelectMany(o => o.behaviours.ToList());
    }
}
