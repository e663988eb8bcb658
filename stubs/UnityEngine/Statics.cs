// Stand-in for the Unity engine (not Unity itself): its static services, with only the members
// that the project's scripts and its example call.
using UnityEngine;
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Game time: each frame is 1/60 of a second times timeScale.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Saved settings, kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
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

    /// <summary>
    /// Math helpers.
    /// </summary>
    public static class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    /// <summary>
    /// The log: a line on the console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The running game. LoadLevel only records the scene asked for; the host loads it once the
    /// call that asked has returned.
    /// </summary>
    public static class Application
    {
        public static string bundleIdentifier;
        public static string loadedLevelName;
        public static bool isLoadingLevel;

        public static void LoadLevel(string name)
        {
            Debug.Log("load scene: " + name);
            loadedLevelName = name;
            isLoadingLevel = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("open URL: " + url);
        }
    }
}
