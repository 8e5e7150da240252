// Stand-in for the BepInEx mod loader, which is not on these machines: the plug-in base class and its config file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using IniParser;
using IniParser.Model;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public readonly string GUID;
        /// <summary>
        /// Only the GUID is kept; the name and version are ignored, unlike BepInEx, which also
        /// stores both.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { GUID = guid; }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        public ConfigFile Config { get; }
        protected Logging.ManualLogSource Logger { get; } = new Logging.ManualLogSource();

        protected BaseUnityPlugin()
        {
            Config = new ConfigFile(Path.Combine("BepInEx", "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
        }
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// This stub has no logging methods at all, unlike BepInEx's ManualLogSource.
    /// </summary>
    public class ManualLogSource { }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        readonly string path;
        readonly IniData data;
        public bool SaveOnConfigSet { get; set; }

        public ConfigFile(string path)
        {
            this.path = path;
            data = File.Exists(path) ? new FileIniDataParser().ReadFile(path) : new IniData();
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            data.Sections.AddSection(section);
            string saved = data[section][key];
            return new ConfigEntry<T>(this, section, key, description)
            {
                Value = saved == null ? defaultValue : (T)Convert.ChangeType(saved, typeof(T), CultureInfo.InvariantCulture)
            };
        }

        internal void Set(string section, string key, object value, ConfigDescription description)
        {
            data[section][key] = Convert.ToString(value, CultureInfo.InvariantCulture);
            data[section].GetKeyData(key).Comments = description.Description.Split('\n').ToList();
            if (!SaveOnConfigSet) { return; }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new FileIniDataParser().WriteFile(path, data);
        }
    }

    public class ConfigEntry<T>
    {
        readonly ConfigFile file;
        readonly string section, key;
        readonly ConfigDescription description;
        T value;

        internal ConfigEntry(ConfigFile file, string section, string key, ConfigDescription description)
        {
            this.file = file; this.section = section; this.key = key; this.description = description;
        }

        public T Value
        {
            get => value;
            set
            {
                var range = description.AcceptableValues as AcceptableValueRange<T>;
                this.value = range == null ? value : range.Clamp(value);
                file.Set(section, key, this.value, description);
            }
        }
    }

    public class ConfigDescription
    {
        public readonly string Description;
        public readonly object AcceptableValues;
        public ConfigDescription(string description, object acceptableValues) { Description = description; AcceptableValues = acceptableValues; }
    }

    public class AcceptableValueRange<T>
    {
        readonly T min, max;
        /// <summary>
        /// This stub does not check that min is below max, unlike BepInEx, which throws.
        /// </summary>
        public AcceptableValueRange(T min, T max) { this.min = min; this.max = max; }
        public T Clamp(T value) =>
            Comparer<T>.Default.Compare(value, min) < 0 ? min : Comparer<T>.Default.Compare(value, max) > 0 ? max : value;
    }
}
