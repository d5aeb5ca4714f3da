// Stand-in for the Unity engine: only what the scripts and the example host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement { }

namespace UnityEngine
{
    public class GameObject
    {
        private readonly object[] Components;
        /// <summary>
        /// A new object starts inactive here, whereas a new Unity GameObject starts active.
        /// </summary>
        public bool activeSelf;
        public GameObject gameObject => this;

        public GameObject(params object[] components) => Components = components;
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();
    }

    public class CanvasGroup
    {
        public float alpha = 1f;
        public bool interactable = true, blocksRaycasts = true;
    }

    public class Collider
    {
        public string tag;
        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class MonoBehaviour
    {
        private static readonly List<(float Due, Action Run)> Invoked = new();

        public void Invoke(string methodName, float time) => Invoked.Add((Time.time + time, () => SendMessage(methodName)));

        // Calls a method by name, public or not, where one fits the arguments.
        public void SendMessage(string methodName, params object[] args) => GetType()
            .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.GetTypeArray(args))
            ?.Invoke(this, args);

        // A frame: time moves on, Update runs, then the due Invoke calls.
        public static void Step(MonoBehaviour[] behaviours)
        {
            Time.time += Time.deltaTime;
            Array.ForEach(behaviours, b => b.SendMessage("Update"));
            foreach (var Call in Invoked.Where(c => c.Due <= Time.time).ToList())
            {
                Invoked.Remove(Call);
                Call.Run();
            }
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values stay in memory only, whereas Unity's PlayerPrefs keep them across sessions.
        /// </summary>
        private static readonly Dictionary<string, int> Values = new();

        public static int GetInt(string key) => Values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => Values[key] = value;
    }

    public static class Time
    {
        /// <summary>
        /// Both are writable fields here, whereas Unity exposes them as read-only properties.
        /// </summary>
        public static float time, deltaTime;
    }
}
