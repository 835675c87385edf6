// Stand-in for the Unity engine: only the members the game's scripts call, and the frame loop that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

        public static void Clear()
        {
            objects.Clear();
            waiting.Clear();
            Input.held.Clear();
            Input.last.Clear();
            Time.time = 0;
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start", null);
            }
            foreach (var script in scripts)
            {
                script.Call("Update", null);
            }
            foreach (var wait in waiting.Where(w => w.at <= Time.time).ToList())
            {
                waiting.Remove(wait);
                if (objects.Contains(wait.owner.gameObject))
                {
                    Resume(wait.owner, wait.routine);
                }
            }
            Input.last = new HashSet<string>(Input.held);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Every yielded value must be a WaitForSeconds here, while Unity also accepts null
                // and other yield instructions.
                waiting.Add((owner, routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
            }
        }
    }

    public class GameObject
    {
        public string name;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A message that no script handles is skipped silently here, where Unity by default logs
        /// an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(methodName, value);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }

        public static void Destroy(GameObject obj)
        {
            // This stub removes the object at once, while Unity destroys it only after the current
            // Update loop.
            Engine.objects.Remove(obj);
        }

        internal void Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Translate(Vector3 translation)
        {
            position += translation;
        }

        public void SetParent(Transform newParent)
        {
            var world = position;
            parent = newParent;
            position = world;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, distance = (float)Math.Sqrt(dx * dx + dy * dy);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            return new Vector2(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }
    }

    public static class Input
    {
        public static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> last = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyUp(string name) => last.Contains(name) && !held.Contains(name);
    }

    public static class Time
    {
        /// <summary>
        /// This is a fixed step here; in Unity, deltaTime is measured anew each frame.
        /// </summary>
        public static float deltaTime = 1 / 60f;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Collider2D
    {
        public string name;
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class CanvasGroup
    {
        public float alpha = 1;
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
        /// <summary>
        /// Both values start at 0 here and value is never clamped, while a Unity Slider starts with
        /// maxValue 1 and clamps value to its range.
        /// </summary>
        public float maxValue, value;
    }

    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}
