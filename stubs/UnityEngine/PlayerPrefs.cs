// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System.Collections.Generic;

namespace UnityEngine;

// Kept in memory for the run; a key read as another type than it was set gives the default.
public static class PlayerPrefs
{
    static readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public static void SetFloat(string key, float value) => values[key] = value;
    public static void SetInt(string key, int value) => values[key] = value;
    public static void SetString(string key, string value) => values[key] = value;

    public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
    public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
    public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

    public static void DeleteAll() => values.Clear();
}
