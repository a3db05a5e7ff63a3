// Stand-in for the Unity engine, a host that is not rebuilt here: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static HashSet<Object> keptAcrossLoads = new HashSet<Object>();

        public static void DontDestroyOnLoad(Object target)
        {
            keptAcrossLoads.Add(target);
        }
    }

    public class GameObject : Object
    {
        public string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary and are lost when the process ends, unlike Unity,
        /// which saves PlayerPrefs to disk.
        /// </summary>
        static Dictionary<string, object> store = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return store.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            store[key] = value;
        }

        public static string GetString(string key, string defaultValue)
        {
            return store.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            store[key] = value;
        }
    }
}
