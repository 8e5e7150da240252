/*
 * Harmony patch on Beehive.RPC_Extract that can add a queen bee and royal jelly when a standard
 * beehive is harvested. The prefix records the honey level before extraction in __state. The
 * postfix uses that level to detect a harvest and to scale the queen bee chance.
 */
using BetterBeehives.Data;
using HarmonyLib;
using System;
using UnityEngine;

namespace BetterBeehives.Patch
{
    class Beehive_Extract
    {
        [HarmonyPatch(typeof(Beehive))]
        [HarmonyPatch("RPC_Extract")]
        public static class Beehive_RPC_Extract_Patches
        {
            public static void Prefix(Beehive __instance, out int __state)
            {
                String prefabName = __instance.gameObject.name.Replace("(Clone)", "");
                // Any other prefab name stores 0, which makes the postfix do nothing.
                __state = prefabName == "piece_beehive" ? __instance.GetHoneyLevel() : 0;
            }

            public static void Postfix(Beehive __instance, int __state)
            {
                if (__state == 0) { return; }
                // An unchanged level means no honey was extracted.
                if (__state == __instance.GetHoneyLevel()) { return; }

                // The float cast avoids integer division: 2 of 4 honey with 0.05 gives 0.025.
                var queenBeeDropChance = (float)__state / __instance.m_maxHoney * ConfigManager.QueenBeeDropChance.Value;
                if (UnityEngine.Random.Range(0f, 1f) > queenBeeDropChance)
                {
                    return;
                }

                var randomCircle = UnityEngine.Random.insideUnitCircle * 0.5f;
                // Height grows 0.25 per honey unit, so 4 honey spawns the bee 1 unit above the
                // spawn point.
                var pos = __instance.m_spawnPoint.position + new Vector3(randomCircle.x, 0.25f * __state, randomCircle.y);
                var beeDropPrefab = ObjectDB.instance.GetItemPrefab("QueenBee").GetComponent<ItemDrop>();
                UnityEngine.Object.Instantiate<ItemDrop>(beeDropPrefab, pos, Quaternion.identity);

                var royalJellyDropPrefab = ObjectDB.instance.GetItemPrefab("RoyalJelly").GetComponent<ItemDrop>();
                for (int i = 0; i < ConfigManager.RoyalJellyDropAttempts.Value; i++)
                {
                    if (UnityEngine.Random.Range(0f, 1f) > ConfigManager.RoyalJellyDropChance.Value)
                    {
                        continue;
                    }
                    // Each successful jelly spawns 0.25 above the previous drop.
                    pos = pos + 0.25f * Vector3.up;
                    UnityEngine.Object.Instantiate<ItemDrop>(royalJellyDropPrefab, pos, Quaternion.identity);
                }

            }

        }



    }
}
