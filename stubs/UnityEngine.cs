// Stand-in for the Unity engine (namespace UnityEngine), not the engine: no rendering and no
// physics simulation. It keeps the objects of the scene in play and runs Start, Update and the
// Invoke calls when PlayerLoop.Frame is called. Only the members that the scripts call are here,
// with those that the example and the tests need to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        /// <summary>
        /// False for null and for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The objects of the scene in play, in the order they were made.
        /// </summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method of that name, public or private, on every MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }

        /// <summary>
        /// Takes the components and the children with it.
        /// </summary>
        internal override void DestroyNow()
        {
            base.DestroyNow();
            scene.Remove(this);
            transform.SetParent(null);
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            gameObject.components.Remove(this);
        }
    }

    public class Collider : Component
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent;

        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        public int childCount => children.Count;
        public Vector3 forward => Rotated(new Vector3(0, 0, 1));
        public Vector3 up => Rotated(new Vector3(0, 1, 0));

        /// <summary>
        /// Children keep the order in which they were added.
        /// </summary>
        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        /// <summary>
        /// Turns forward toward the target's position, with no roll: up stays in the vertical plane,
        /// as it does for a world up of (0, 1, 0).
        /// </summary>
        public void LookAt(Transform target, Vector3 worldUp)
        {
            Vector3 d = target.position - position;
            double level = Math.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3(-Degrees(Math.Atan2(d.y, level)), Degrees(Math.Atan2(d.x, d.z)), 0);
        }

        static float Degrees(double radians)
        {
            return (float)(radians * 180 / Math.PI);
        }

        /// <summary>
        /// Turns v by eulerAngles as Unity does: about z, then x, then y, in degrees.
        /// </summary>
        Vector3 Rotated(Vector3 v)
        {
            double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180, z = eulerAngles.z * Math.PI / 180;
            double x1 = v.x * Math.Cos(z) - v.y * Math.Sin(z), y1 = v.x * Math.Sin(z) + v.y * Math.Cos(z);
            double y2 = y1 * Math.Cos(x) - v.z * Math.Sin(x), z2 = y1 * Math.Sin(x) + v.z * Math.Cos(x);
            return new Vector3((float)(x1 * Math.Cos(y) + z2 * Math.Sin(y)), (float)y2, (float)(z2 * Math.Cos(y) - x1 * Math.Sin(y)));
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Calls the method after time seconds of scaled time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Schedule(this, methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.Schedule(this, methodName, time, repeatRate);
        }

        /// <summary>
        /// Calls this behaviour's method of that name, if it has one; its exceptions go to the caller.
        /// </summary>
        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] args = method?.GetParameters().Length > 0 ? new[] { value } : null;
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    /// <summary>
    /// The player loop, the one member here that Unity has no name for: the example and the tests call
    /// Frame where the engine would run a frame.
    /// </summary>
    public static class PlayerLoop
    {
        class Call
        {
            public MonoBehaviour target;
            public string methodName;
            public float due, rate;
        }

        static readonly List<Call> pending = new List<Call>();

        internal static void Schedule(MonoBehaviour target, string methodName, float delay, float rate)
        {
            pending.Add(new Call { target = target, methodName = methodName, due = Time.time + delay, rate = rate });
        }

        /// <summary>
        /// Runs one frame of the given length: Start for each behaviour not started yet, Update for each,
        /// then every Invoke call that has fallen due on scaled time.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour behaviour in Active().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in Active().Where(b => b.started))
            {
                behaviour.Call("Update");
            }
            Time.time += Time.deltaTime;
            for (Call call; (call = pending.Where(c => c.due <= Time.time).OrderBy(c => c.due).FirstOrDefault()) != null;)
            {
                if (call.rate > 0 && call.target)
                {
                    call.due += call.rate;
                }
                else
                {
                    pending.Remove(call);
                }
                if (call.target)
                {
                    call.target.Call(call.methodName);
                }
            }
        }

        /// <summary>
        /// The behaviours of the scene as the pass begins, each given only while it is alive on an
        /// active object.
        /// </summary>
        static IEnumerable<MonoBehaviour> Active()
        {
            foreach (MonoBehaviour behaviour in GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (behaviour && behaviour.gameObject.activeSelf)
                {
                    yield return behaviour;
                }
            }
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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color green => new Color(0, 1, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static Color red => new Color(1, 0, 0);
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }

        /// <summary>
        /// Scaled seconds since the start, on which Invoke calls fall due.
        /// </summary>
        internal static float time;
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        /// <summary>
        /// Level names in the order each was first loaded: a level's index is its place here.
        /// </summary>
        static readonly List<string> levels = new List<string>();

        public static bool isPlaying { get; private set; } = true;
        public static int loadedLevel => levels.IndexOf(loadedLevelName);
        public static string loadedLevelName { get; private set; }

        /// <summary>
        /// Destroys every object of the scene in play; whoever plays the engine's part builds the new one.
        /// </summary>
        public static void LoadLevel(string name)
        {
            while (GameObject.scene.Count > 0)
            {
                Object.Destroy(GameObject.scene[0]);
            }
            if (!levels.Contains(name))
            {
                levels.Add(name);
            }
            loadedLevelName = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(levels[index]);
        }

        public static void Quit()
        {
            isPlaying = false;
        }
    }
}
