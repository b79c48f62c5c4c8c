// Stand-in for the host game's networking (not the game): the scene's prefabs, network views and
// ZDOs, with only the members WelbeLix and its host call. Nothing leaves the process: each client
// is an id, and the host switches which one is current.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;

    /// <summary>The client this process acts as now; a view belongs to the client current when it woke.</summary>
    public static long CurrentClient = 1;

    /// <summary>A ZDO the scene hands to the next view that wakes: the same piece as another client sees it, or loaded again.</summary>
    public static ZDO NextZDO;

    internal static readonly List<ZNetView> views = new List<ZNetView>();

    public List<GameObject> m_prefabs = new List<GameObject>();

    private void Awake() { instance = this; }

    public GameObject GetPrefab(string name) => m_prefabs.FirstOrDefault(p => p.name == name);
}

public class ZNetView : MonoBehaviour
{
    public bool m_persistent;
    public bool m_syncInitialScale;

    private long m_client;
    private ZDO m_zdo;
    private readonly Dictionary<string, Action<long, object>> m_rpcs = new Dictionary<string, Action<long, object>>();

    private void Awake()
    {
        m_client = ZNetScene.CurrentClient;
        m_zdo = ZNetScene.NextZDO ?? new ZDO(m_client);
        ZNetScene.NextZDO = null;
        ZNetScene.views.Add(this);
    }

    private void OnDestroy() { ZNetScene.views.Remove(this); }

    public bool IsValid() => m_zdo != null;
    public bool IsOwner() => m_zdo != null && m_zdo.m_owner == m_client;
    public ZDO GetZDO() => m_zdo;

    public void Register<T>(string name, Action<long, T> handler) => m_rpcs[name] = (sender, arg) => handler(sender, (T)arg);

    /// <summary>Reaches the handler registered under that name on the owner's view of the same ZDO.</summary>
    public void InvokeRPC(string method, params object[] parameters)
    {
        ZNetView owner = ZNetScene.views.FirstOrDefault(v => v.m_zdo == m_zdo && v.IsOwner());
        if (owner != null && owner.m_rpcs.TryGetValue(method, out Action<long, object> handler)) handler(m_client, parameters[0]);
    }
}

public class ZDO
{
    public readonly long m_owner;
    private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

    public ZDO(long owner) { m_owner = owner; }

    public void Set(string name, Vector3 value) => m_values[name] = value;
    public void Set(string name, bool value) => m_values[name] = value;
    public bool GetBool(string name, bool defaultValue = false) => m_values.TryGetValue(name, out object v) ? (bool)v : defaultValue;
    public Vector3 GetVec3(string name, Vector3 defaultValue) => m_values.TryGetValue(name, out object v) ? (Vector3)v : defaultValue;

    public override string ToString() => string.Join(", ", m_values.Select(kv => kv.Key + " = " + kv.Value));
}

public class ZSyncTransform : MonoBehaviour { }
