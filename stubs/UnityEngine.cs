// Plain stand-in for the Unity engine, which doesn't run here: only the members that the scripts
// and the start call. The start plays the engine's part by adding components and sending messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool __destroyed;

        /// <summary>
        /// Destroying here takes effect at once, marking the object dead and sending OnDestroy
        /// before returning; Unity delays destruction until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null && !gameObject.__destroyed)
                gameObject.SendMessage("OnDestroy");
            obj.__destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.__destroyed;
        }
    }

    public sealed class GameObject : Object
    {
        List<Component> __components = new List<Component>();

        public Transform transform { get; } = new Transform();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            __components.Add(component);
            Call(component, "Awake", new object[0]);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in __components)
                if (component is T)
                    return (T)component;
            return null;
        }

        /// <summary>
        /// A message that no component answers is ignored silently here, while Unity's SendMessage
        /// by default logs an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in __components.ToArray())
                Call(component, methodName, new object[0]);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in __components.ToArray())
                Call(component, methodName, new object[] { value });
        }

        static void Call(Component component, string methodName, object[] arguments)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, flags);
                if (method != null && method.GetParameters().Length == arguments.Length)
                {
                    method.Invoke(component, arguments);
                    return;
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class Material
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Transform
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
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
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are settable here so callers can pick a screen size; in Unity they are read-only.
        /// </summary>
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Time
    {
        /// <summary>
        /// This is settable here so callers can choose the frame time; Unity's deltaTime is
        /// read-only.
        /// </summary>
        public static float deltaTime { get; set; }
    }
}
