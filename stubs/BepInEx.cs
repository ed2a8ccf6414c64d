// Stand-in for the BepInEx mod loader, a host program: only the members that the plugin uses.
using System;
using System.IO;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public readonly string GUID;

        public BepInPlugin(string guid, string name, string version)
        {
            GUID = guid;
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            var guid = ((BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin))).GUID;
            Config = new ConfigFile(Path.Combine("BepInEx", "config", guid + ".cfg"));
        }

        public ConfigFile Config { get; }
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        readonly string[] lines;

        public ConfigFile(string path)
        {
            lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        // Gives the value of the file's "Key = value" line, else the default.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            // This stub ignores section and description, so a key matches under any section, and
            // it never writes the file; BepInEx looks keys up within their section and saves bound
            // defaults to the file.
            foreach (var line in lines)
            {
                var parts = line.Split('=', 2);
                if (parts.Length == 2 && parts[0].Trim() == key)
                {
                    entry.Value = (T)Convert.ChangeType(parts[1].Trim(), typeof(T));
                }
            }
            return entry;
        }
    }

    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine("[Info] " + data);
        public void LogWarning(object data) => Console.WriteLine("[Warning] " + data);
    }
}
