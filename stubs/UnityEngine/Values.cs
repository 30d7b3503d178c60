// Stand-in for the Unity engine: values and static services, not Unity itself. No rendering, no
// sound output, no physics.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = Distance(current, target);
            if (d <= maxDistanceDelta || d == 0) return target;
            var k = maxDistanceDelta / d;
            return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
        }
    }

    public struct Quaternion { }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int RandomRange(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Application
    {
        public static event Action quitting;
        public static void OpenURL(string url) => Console.WriteLine($"OpenURL: {url}");

        public static void Quit()
        {
            PlayerPrefs.Save();
            quitting?.Invoke();
        }
    }

    public static class PlayerPrefs
    {
        const string Path = "PlayerPrefs.txt";
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> Prefs => prefs ??= !File.Exists(Path) ? new() : File.ReadLines(Path).Select(l => l.Split('\t'))
            .ToDictionary(p => p[0], p => p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)int.Parse(p[2]));

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static int GetInt(string key) => Prefs.GetValueOrDefault(key) is int i ? i : 0;
        public static float GetFloat(string key) => Prefs.GetValueOrDefault(key) is float f ? f : 0;
        public static void SetInt(string key, int value) => Prefs[key] = value;
        public static void SetFloat(string key, float value) => Prefs[key] = value;
        public static void DeleteKey(string key) => Prefs.Remove(key);
        public static void DeleteAll() => Prefs.Clear();

        public static void Save() => File.WriteAllLines(Path, Prefs.Select(p =>
            $"{p.Key}\t{(p.Value is float ? "f" : "i")}\t{Convert.ToString(p.Value, CultureInfo.InvariantCulture)}"));
    }
}
