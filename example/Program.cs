// Plays the host's part (the game with the BepInEx loader) over the stand-ins in stubs/:
// loads the plug-in, harvests one hive per argument `prefab:level` and prints what dropped.
using System;
using System.Linq;
using BetterBeehives;
using UnityEngine;

ObjectDB.instance = new ObjectDB { m_items = { Item("QueenBee"), Item("RoyalJelly") } };
var plugin = new GameObject("BepInEx").AddComponent<Main>();
plugin.Awake();
foreach (var arg in args)
{
    var parts = arg.Split(':');
    var hive = new GameObject(parts[0] + "(Clone)").AddComponent<Beehive>();
    hive.m_spawnPoint = new Transform();
    hive.m_honeyLevel = Math.Min(int.Parse(parts[1]), hive.m_maxHoney);
    UnityEngine.Object.Scene.Clear();
    hive.RPC_Extract(0);
    Console.WriteLine(arg + string.Concat(UnityEngine.Object.Scene.Select(drop => $" {drop.name} {drop.transform.position}")));
}
plugin.OnDestroy();

static GameObject Item(string name) => new GameObject(name).AddComponent<ItemDrop>().gameObject;
