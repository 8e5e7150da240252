// Stand-in for the game's own classes that the patch names; the game is not on these machines.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Beehive : MonoBehaviour
{
    public int m_maxHoney = 4;
    public Transform m_spawnPoint;
    public int m_honeyLevel;

    public int GetHoneyLevel() => m_honeyLevel;

    // Not inlined, so that the Harmony patch on it holds.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Extract(long sender) => m_honeyLevel = 0;
}

public class ObjectDB
{
    public static ObjectDB instance;
    public readonly List<GameObject> m_items = new List<GameObject>();

    public GameObject GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

public class ItemDrop : MonoBehaviour { }
