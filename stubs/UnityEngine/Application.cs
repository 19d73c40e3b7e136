// Stand-in for the Unity engine (not the engine): Application, Time, Input, Resources, Debug,
// Random, Mathf and PlayerPrefs (kept in a file beside the program).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum SystemLanguage { English, Russian }

    public enum KeyCode { None, Escape }

    public static class Application
    {
        /// <summary>
        /// Gives only Russian or English, taken from the current UI culture, whereas Unity reports
        /// the device language from its full list of languages.
        /// </summary>
        public static SystemLanguage systemLanguage
            => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English;

        public static void LoadLevel(int index) => Engine.RequestScene(index);

        public static void Quit() => Engine.QuitRequested = true;

        /// <summary>
        /// Only prints the address, where Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale = 1f;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key;
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>Places an asset under a path (the host's side); a GameObject becomes a prefab.</summary>
        public static void Add(string path, Object asset)
        {
            if (asset is GameObject go)
                Engine.MakeAsset(go);
            assets[path] = asset;
        }

        public static Object Load(string path) => assets.TryGetValue(path, out Object asset) ? asset : null;
    }

    public static class Debug
    {
        /// <summary>Every line logged so far, errors marked, for the host and tests to read back.</summary>
        public static readonly List<string> History = new List<string>();

        public static void Log(object message) => Write(message?.ToString());

        public static void LogError(object message) => Write("ERROR " + message);

        private static void Write(string line)
        {
            History.Add(line);
            Console.WriteLine(line);
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        public static float Range(float min, float max) => min + (max - min) * (random.Next(0x1000001) / (float)0x1000000);

        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);

        public static float Sqrt(float f) => (float)Math.Sqrt(f);
    }

    public static class PlayerPrefs
    {
        private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue = 0)
            => Values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f)
            => Values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        /// <summary>
        /// Rewrites the whole file on each Set or DeleteAll, whereas Unity keeps changes in memory
        /// until PlayerPrefs.Save is called or the application quits.
        /// </summary>
        private static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
    }
}
