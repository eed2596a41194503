// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members the game calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Base class of the game's scripts; the engine calls their Start, Update and button handlers.
    /// </summary>
    public class MonoBehaviour
    {
    }

    /// <summary>
    /// A scene object that can be shown or hidden.
    /// </summary>
    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    /// <summary>
    /// Saved keys: a missing key reads as 0, 0f or the empty string. They are read from a file at the
    /// first use and written back to it when the program ends, so a saved game comes back.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";

        private static Saved saved = File.Exists(FileName)
            ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(FileName))
            : new Saved();

        static PlayerPrefs()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => File.WriteAllText(FileName, JsonSerializer.Serialize(saved));
        }

        public static int GetInt(string key)
        {
            return saved.Ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            saved.Ints[key] = value;
        }

        public static float GetFloat(string key)
        {
            return saved.Floats.GetValueOrDefault(key);
        }

        public static void SetFloat(string key, float value)
        {
            saved.Floats[key] = value;
        }

        public static string GetString(string key)
        {
            return saved.Strings.GetValueOrDefault(key, string.Empty);
        }

        public static void SetString(string key, string value)
        {
            saved.Strings[key] = value;
        }

        public static void DeleteAll()
        {
            saved = new Saved();
        }

        private class Saved
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();

            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();

            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }
    }

    public static class Random
    {
        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds since the last frame; the engine sets it before each Update.
        /// </summary>
        public static float deltaTime;
    }

    /// <summary>
    /// Yielded by a coroutine to be resumed once this many seconds of game time have passed.
    /// </summary>
    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }

        public float Seconds { get; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
