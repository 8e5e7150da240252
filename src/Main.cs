/*
 * Plugin entry point: on load it stores its logger and instance, creates the synced config, then
 * applies every Harmony patch in the assembly; on destroy it removes those patches.
 */
using BepInEx;
using BetterBeehives.Data;
using HarmonyLib;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace BetterBeehives
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]

    public class Main : BaseUnityPlugin
    {
        public const string PluginGUID = "branetec.betterbeehives";
        public const string PluginName = "BetterBeehives";
        public const string PluginVersion = "1.0.1";

        public static readonly string ModPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static Harmony harmony = new Harmony(PluginGUID);


        private static Main instance;
        public static BepInEx.Logging.ManualLogSource Log;
        public void Awake()
        {
            Log = base.Logger;

            instance = this;
            // Runs before PatchAll so the config entries exist before any patched method can read
            // them.
            ConfigManager.CreateConfigValues(this);
            harmony?.PatchAll();
        }
        public void OnDestroy()
        {
            // Removes only the patches made under this Harmony instance's ID.
            harmony?.UnpatchSelf();
            instance = null;
        }
        public static Main GetInstance()
        {
            return instance;
        }

    }
}
