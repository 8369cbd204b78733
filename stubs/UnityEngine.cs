// Stand-in for the Unity engine: one scene of GameObjects, components, messages and the settings the managers touch.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Removes at once, whereas Unity destroys at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.scene.Remove((GameObject)obj);
        public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).kept = true;
        public static implicit operator bool(Object obj) => obj != null;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal bool kept;
        List<Component> components = new List<Component>();
        public string name;
        public GameObject(string name) { this.name = name; scene.Add(this); }
        public static GameObject Find(string name) => scene.Find(g => g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            foreach (FieldInfo field in typeof(T).GetFields())
                if (field.FieldType == typeof(Events.UnityEvent)) field.SetValue(component, new Events.UnityEvent());
            Call(component, "Awake", null);
            Call(component, "OnEnable", null);
            if (!scene.Contains(this)) Call(component, "OnDisable", null);
            return component;
        }

        /// <summary>
        /// A method no component has is skipped silently, whereas Unity's default logs an error for
        /// a message with no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null) => components.ForEach(c => Call(c, methodName, value));

        static void Call(Component component, string methodName, object value) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class MonoBehaviour : Component { }

    public static class Application { public static int targetFrameRate; public static bool isEditor => false; }
    public static class Input { public static bool multiTouchEnabled; }
    public static class Time { public static float timeScale = 1, deltaTime; }
    public static class AudioListener { public static bool pause; }
    public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Takes effect at once; Unity finishes a scene load in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) { GameObject.scene.RemoveAll(g => !g.kept); active.name = sceneName; }
    }
}
