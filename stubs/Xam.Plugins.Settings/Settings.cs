// Stand-in for Xam.Plugins.Settings (not served here): CrossSettings.Current and ISettings, written from the app's callers.
// The values live in a JSON file in the app's data folder, so they outlive a restart.
namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);

        bool AddOrUpdateValue(string key, string value);

        void Remove(string key);
    }
}

namespace Plugin.Settings
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text.Json;
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            (Assembly.GetEntryAssembly()?.GetName().Name ?? "app") + ".settings.json"));
    }

    /// <summary>
    /// Every change rewrites the whole file; the file is read once, at the first use.
    /// </summary>
    internal class FileSettings : ISettings
    {
        private readonly string _path;
        private Dictionary<string, string> _values;

        public FileSettings(string path)
        {
            _path = path;
        }

        private Dictionary<string, string> Values => _values ??= File.Exists(_path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path))
            : new Dictionary<string, string>();

        public string GetValueOrDefault(string key, string defaultValue)
        {
            lock (this)
            {
                return Values.TryGetValue(key, out string value) ? value : defaultValue;
            }
        }

        public bool AddOrUpdateValue(string key, string value)
        {
            lock (this)
            {
                if (Values.TryGetValue(key, out string old) && old == value)
                {
                    return false;
                }

                Values[key] = value;
                Save();
                return true;
            }
        }

        public void Remove(string key)
        {
            lock (this)
            {
                if (Values.Remove(key))
                {
                    Save();
                }
            }
        }

        private void Save()
        {
            File.WriteAllText(_path, JsonSerializer.Serialize(Values));
        }
    }
}
