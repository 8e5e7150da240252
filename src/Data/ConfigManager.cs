/*
 * Defines three beehive drop settings and registers each one with ServerSync so the server's
 * values apply to clients. The harvest patch reads the resulting static entries.
 * CreateConfigValues must run before these fields are used, since they start null.
 */
using BepInEx;
using BepInEx.Configuration;
using ServerSync;
using UnityEngine;

namespace BetterBeehives.Data
{
    public class ConfigManager
    {

        /// <summary>
        /// Read by Helper.BindServer, so it must be assigned before the first BindServer call.
        /// </summary>
        public static ConfigSync configSync;

        public static ConfigEntry<float> QueenBeeDropChance;
        public static ConfigEntry<float> RoyalJellyDropChance;
        public static ConfigEntry<int> RoyalJellyDropAttempts;


        public static void CreateConfigValues(BaseUnityPlugin plugin)
        {
            configSync = new ConfigSync(Main.PluginGUID) { DisplayName = Main.PluginName, CurrentVersion = Main.PluginVersion, MinimumRequiredVersion = Main.PluginVersion };
            // Makes BepInEx save the config file whenever an entry's value is set.
            plugin.Config.SaveOnConfigSet = true;


            // Applies at full honey; the patch scales it by the honey fraction, so 0.05 at half
            // full gives 0.025.
            QueenBeeDropChance = plugin.Config.BindServer("1. Beehives",
                                            "Queen Bee Drop Chance",
                                            0.05f,
                                            new ConfigDescription("When the beehive has full honey level, this is the chance that a queen bee will also be collected.\n" +
                                                                "You can still harvest with less than full honey and the resulting chance will be scaled down to match how full the hive is.",
                                                     new AcceptableValueRange<float>(0f, 1f)));

            RoyalJellyDropChance = plugin.Config.BindServer("1. Beehives",
                                            "Royal Jelly Drop Chance",
                                            0.6f,
                                            new ConfigDescription("If a queen bee is successfully retrieved, this is the chance that you will also get royal jelly.",
                                                     new AcceptableValueRange<float>(0f, 1f)));

            // Each attempt is rolled separately against the jelly chance; the defaults give 3 ×
            // 0.6 = 1.8 jelly expected per queen bee.
            RoyalJellyDropAttempts  = plugin.Config.BindServer("1. Beehives",
                                            "Royal Jelly Drop Attempts",
                                            3,
                                            new ConfigDescription("How many attempts are made to drop a piece of Royal Jelly. Each piece will haev the configured set chance to spawn.",
                                                     new AcceptableValueRange<int>(1, 5)));




        }

    }
}
