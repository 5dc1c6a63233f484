// Stand-in for the package Xam.Plugins.Settings (not served here): only the members that
// ZenteLix.Helpers.Settings calls. Values are kept in a file in the user's local application
// data folder, so they last from one start of the app to the next.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        bool GetValueOrDefault(string key, bool defaultValue, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        bool AddOrUpdateValue(string key, bool value, string fileName = null);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        static readonly Lazy<ISettings> implementation = new Lazy<ISettings>(() => new FileSettings());

        public static ISettings Current => implementation.Value;
    }

    /// <summary>
    /// One "key=value" line per setting, in a file named after fileName (default "Settings").
    /// </summary>
    class FileSettings : ISettings
    {
        readonly object sync = new object();

        /// <summary>
        /// Values go to a text file under the local application data folder, unlike the real
        /// plugin, which keeps them in each platform's own preference store.
        /// </summary>
        static string PathOf(string fileName)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Plugin.Settings");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, (fileName ?? "Settings") + ".txt");
        }

        Dictionary<string, string> Read(string fileName)
        {
            var path = PathOf(fileName);
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            return File.ReadAllLines(path)
                .Select(line => line.Split(new[] { '=' }, 2))
                .Where(parts => parts.Length == 2)
                .ToDictionary(parts => parts[0], parts => Uri.UnescapeDataString(parts[1]));
        }

        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
        {
            lock (sync)
                return Read(fileName).TryGetValue(key, out var value) ? value : defaultValue;
        }

        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null)
        {
            return bool.TryParse(GetValueOrDefault(key, (string)null, fileName), out var value) ? value : defaultValue;
        }

        public bool AddOrUpdateValue(string key, string value, string fileName = null)
        {
            lock (sync)
            {
                var values = Read(fileName);
                values[key] = value ?? string.Empty;
                File.WriteAllLines(PathOf(fileName), values.Select(pair => pair.Key + "=" + Uri.EscapeDataString(pair.Value)));
                return true;
            }
        }

        public bool AddOrUpdateValue(string key, bool value, string fileName = null)
        {
            return AddOrUpdateValue(key, value.ToString(), fileName);
        }
    }
}
