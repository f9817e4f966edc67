// Stand-in for Unity's engine API: colours, the log, time, the application, audio, the device's
// keyboard, resources and player preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
        public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error: the log, not the screen.
        /// </summary>
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public class Font : Object
    {
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        /// <summary>
        /// This stand-in plays the Android player.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// A silent placeholder of that name.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Component
    {
        public bool playOnAwake = true;
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log(string.Format("Playing {0} at volume {1}", clip.name, volume));
        }
    }

    public enum TouchScreenKeyboardType
    {
        Default
    }

    /// <summary>
    /// The device's keyboard: here it reads the line that the user types on standard input.
    /// </summary>
    public class TouchScreenKeyboard
    {
        public string text;
        public bool done;

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
        {
            return new TouchScreenKeyboard { text = Console.ReadLine() ?? text, done = true };
        }
    }

    public static class Resources
    {
        public static Object GetBuiltinResource(Type type, string path)
        {
            Object resource = (Object)Activator.CreateInstance(type);
            resource.name = path;
            return resource;
        }

        /// <summary>
        /// Reads every JSON file under Resources/path beside the program, in file-name order, into
        /// a new T's public fields, then calls the asset's OnEnable, as Unity does when it loads one.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json") : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
            return Array.ConvertAll(files, file =>
            {
                T asset = JsonSerializer.Deserialize<T>(File.ReadAllText(file), options);
                asset.GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(asset, null);
                return asset;
            });
        }
    }

    /// <summary>
    /// Kept in PlayerPrefs.json beside the program, as the device keeps them between starts: read at
    /// the first use, written at each Set. No file means that nothing is stored.
    /// </summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, float> floats = new Dictionary<string, float>();
            public Dictionary<string, int> ints = new Dictionary<string, int>();
        }

        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        static Store store;

        static Store Stored
        {
            get
            {
                if (store == null)
                    store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file), options) : new Store();
                return store;
            }
        }

        static void Save()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(store, options));
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Stored.floats.TryGetValue(key, out float value) ? value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Stored.floats[key] = value;
            Save();
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Stored.ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Stored.ints[key] = value;
            Save();
        }
    }
}
