using System;
using System.IO;
using System.Linq;
using BetterBeehives;
using BetterBeehives.Data;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests : IDisposable
{
    const string ConfigPath = "BepInEx/config/branetec.betterbeehives.cfg";
    /// <summary>
    /// Both drop chances are set to 1 so the harvest tests can expect each drop rather than a
    /// random share.
    /// </summary>
    const string BothChancesAtOne = "[1. Beehives]\nQueen Bee Drop Chance = 1\nRoyal Jelly Drop Chance = 1\n";

    // Plays the loader: the config file as the user left it, then the plug-in made and woken.
    static Main Load(string config)
    {
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText(ConfigPath, config);
        var plugin = new GameObject("BepInEx").AddComponent<Main>();
        plugin.Awake();
        return plugin;
    }

    // Plays the game: a hive with that honey level is harvested; returns what dropped.
    static GameObject[] Harvest(string prefab, int level)
    {
        ObjectDB.instance = new ObjectDB { m_items = { Item("QueenBee"), Item("RoyalJelly") } };
        UnityEngine.Object.Scene.Clear();
        var hive = new GameObject(prefab + "(Clone)").AddComponent<Beehive>();
        // With the spawn point at y 10, the heights asserted below (11, 11.25, 11.5, 11.75) are 1
        // above it and a quarter higher per drop.
        hive.m_spawnPoint = new Transform { position = new Vector3(0, 10, 0) };
        hive.m_honeyLevel = level;
        hive.RPC_Extract(0);
        return UnityEngine.Object.Scene.ToArray();
    }

    static GameObject Item(string name) => new GameObject(name).AddComponent<ItemDrop>().gameObject;

    /// <summary>
    /// xUnit calls this after each test; the null check covers a test that has already unloaded the
    /// plug-in, after which GetInstance gives null.
    /// </summary>
    public void Dispose() => Main.GetInstance()?.OnDestroy();

    [Fact]
    public void LoadWritesDefaultsAndSyncsAllThree()
    {
        var plugin = Load("");
        var file = File.ReadAllText(ConfigPath);
        Assert.Contains("Queen Bee Drop Chance = 0.05", file);
        Assert.Contains("Royal Jelly Drop Chance = 0.6", file);
        Assert.Contains("Royal Jelly Drop Attempts = 3", file);
        var sync = ConfigManager.configSync;
        Assert.Equal(new object[] { ConfigManager.QueenBeeDropChance, ConfigManager.RoyalJellyDropChance, ConfigManager.RoyalJellyDropAttempts },
                     sync.Entries.Where(e => e.SynchronizedConfig).Select(e => e.SourceConfig));
        Assert.Equal(("1.0.1", "1.0.1"), (sync.CurrentVersion, sync.MinimumRequiredVersion));
        Assert.Same(plugin, Main.GetInstance());
    }

    [Fact]
    public void SavedSettingsAreReadAndHeldInRange()
    {
        Load("[1. Beehives]\nQueen Bee Drop Chance = 0.5\nRoyal Jelly Drop Attempts = 9\n");
        Assert.Equal(0.5f, ConfigManager.QueenBeeDropChance.Value);
        Assert.Equal(5, ConfigManager.RoyalJellyDropAttempts.Value);
    }

    [Fact]
    public void HarvestDropsQueenAndJelliesFromFullPlainHivesOnly()
    {
        Load(BothChancesAtOne);
        var drops = Harvest("piece_beehive", 4);
        Assert.Equal(new[] { "QueenBee(Clone)", "RoyalJelly(Clone)", "RoyalJelly(Clone)", "RoyalJelly(Clone)" }, drops.Select(d => d.name));
        Assert.Equal(new[] { 11f, 11.25f, 11.5f, 11.75f }, drops.Select(d => d.transform.position.y));
        // A prefab with another name and a hive with no honey both drop nothing.
        Assert.Empty(Harvest("piece_beehive_other", 4));
        Assert.Empty(Harvest("piece_beehive", 0));
    }

    [Fact]
    public void UnloadRemovesThePatch()
    {
        Load(BothChancesAtOne).OnDestroy();
        Assert.Empty(Harvest("piece_beehive", 4));
        Assert.Null(Main.GetInstance());
    }
}
