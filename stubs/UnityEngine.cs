// A plain stand-in for the Unity engine: what src/ calls, and the loop it relies on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum ForceMode { Force, VelocityChange }

    public enum KeyCode { LeftArrow, RightArrow }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new();

        public GameObject()
        {
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new(1, 1, 1);
    }

    public class Collider : Component
    {
        public bool isTrigger;
        internal readonly HashSet<Collider> touching = new();
    }

    public record Collision(Collider collider);

    /// <summary>
    /// This Rigidbody has no gravity and no collision response, so velocity changes only through
    /// AddForce or assignment. A Unity Rigidbody falls under gravity by default and is pushed out
    /// of solid colliders.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position => transform.position;

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
            => velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1);
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.frame + (int)Math.Round(time / Time.fixedDeltaTime)));

        public static T FindObjectOfType<T>() where T : Component => Engine.All<T>().FirstOrDefault();

        internal void SendMessage(string methodName, params object[] args)
            => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public record struct Touch(Vector3 position);

    public static class Input
    {
        public static readonly HashSet<string> keys = new();
        public static Touch[] touches = { };
        public static int touchCount => touches.Length;

        public static bool GetKey(string name) => keys.Contains(name);

        public static bool GetKey(KeyCode key) => GetKey(key.ToString());

        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 here, whereas Unity reports the actual screen width.
        /// </summary>
        public static int width = 800;
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool isPlaying = true;

        public static void Quit() => isPlaying = false;
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<(MonoBehaviour target, string method, int frame)> invokes = new();
        internal static int frame;

        public static void Load(int buildIndex)
        {
            objects.Clear();
            invokes.Clear();
            SceneManager.pending = -1;
            SceneManager.active = buildIndex;
            SceneManager.buildSettings[buildIndex].build();
        }

        /// <summary>
        /// Each call runs exactly one FixedUpdate step per Update, and Invoke rounds delays to
        /// these steps, so 1 second is 50 frames. Unity may run zero or several fixed steps per
        /// frame. Contact messages here also reach colliders with no Rigidbody on either side,
        /// which Unity does not do.
        /// </summary>
        public static void Frame()
        {
            frame++;
            foreach (var script in Scripts().FindAll(s => !s.started))
            {
                script.started = true;
                script.SendMessage("Start");
            }
            Scripts().ForEach(s => s.SendMessage("FixedUpdate"));
            foreach (var rb in All<Rigidbody>())
                rb.transform.position += rb.velocity * Time.fixedDeltaTime;
            var colliders = All<Collider>();
            foreach (var a in colliders)
                foreach (var b in colliders.Where(b => b != a))
                    Meet(a, b);
            Scripts().ForEach(s => s.SendMessage("Update"));
            var due = invokes.FindAll(i => i.frame <= frame);
            invokes.RemoveAll(due.Contains);
            due.ForEach(i => i.target.SendMessage(i.method));
            if (SceneManager.pending >= 0)
                Load(SceneManager.pending);
        }

        internal static List<T> All<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToList();

        static List<MonoBehaviour> Scripts() => All<MonoBehaviour>().FindAll(s => s.enabled);

        static void Meet(Collider a, Collider b)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            Vector3 d = a.transform.position + b.transform.position * -1, s = (a.transform.localScale + b.transform.localScale) * 0.5f;
            if (Math.Abs(d.x) >= s.x || Math.Abs(d.y) >= s.y || Math.Abs(d.z) >= s.z)
                a.touching.Remove(b);
            else if (a.touching.Add(b))
                foreach (var script in a.gameObject.components.OfType<MonoBehaviour>())
                    script.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision(b));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex, string name);

    public static class SceneManager
    {
        public static (string name, Action build)[] buildSettings;
        internal static int active, pending = -1;

        public static Scene GetActiveScene() => new(active, buildSettings[active].name);

        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        public static void LoadScene(string sceneName) => pending = Array.FindIndex(buildSettings, s => s.name == sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
