// Stand-in for ServerSync, which pushes a server's settings to its clients: it only keeps the entries,
// since sending them over the game's network is the game server's part.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        public string DisplayName, CurrentVersion, MinimumRequiredVersion;
        public readonly List<SyncedConfigEntry> Entries = new List<SyncedConfigEntry>();

        public ConfigSync(string name) { }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> entry)
        {
            var synced = new SyncedConfigEntry<T> { SourceConfig = entry };
            Entries.Add(synced);
            return synced;
        }
    }

    public class SyncedConfigEntry
    {
        public object SourceConfig;
        public bool SynchronizedConfig;
    }

    public class SyncedConfigEntry<T> : SyncedConfigEntry { }
}
