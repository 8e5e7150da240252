/*
 * Extension that binds a BepInEx config entry and registers it with ConfigManager.configSync,
 * which must already exist.
 */
using BepInEx;
using BepInEx.Configuration;
using ServerSync;
using UnityEngine;

namespace BetterBeehives.Data
{
    public static class Helper
    {

        public static ConfigEntry<T> BindServer<T>(this ConfigFile config, string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            ConfigEntry<T> configEntry = config.Bind(group, name, value, description);
            SyncedConfigEntry<T> syncedConfigEntry = ConfigManager.configSync.AddConfigEntry(configEntry);
            // Entries default to synchronized; passing false keeps the value local.
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;
            return configEntry;
        }
    }
}
