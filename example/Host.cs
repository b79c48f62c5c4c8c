using System.Linq;
using UnityEngine;
using Plugin = WelbeLix.WelbeLix;

namespace WelbeLix.Example
{
    /// <summary>
    /// Does the host's part, and no more: starts the plug-in as BepInEx does, wakes the game's
    /// scene (which makes Jotunn raise OnPrefabsRegistered) and its day/night cycle, places pieces
    /// in the world and runs frames.
    /// </summary>
    public static class Host
    {
        /// <summary>The game's own effect prefabs that the mod asks ZNetScene for.</summary>
        private static readonly string[] EffectPrefabs =
        {
            "vfx_Place_wood", "sfx_build_hammer_wood", "sfx_wood_break",
            "vfx_Place_stone", "sfx_build_hammer_stone", "sfx_rock_destroyed", "vfx_destroyed"
        };

        public static void Start()
        {
            new GameObject("BepInEx_Manager").AddComponent<Plugin>();

            var sceneObject = new GameObject("_NetScene");
            sceneObject.SetActive(false);
            var scene = sceneObject.AddComponent<ZNetScene>();
            scene.m_prefabs.AddRange(EffectPrefabs.Select(name => new GameObject(name)));
            sceneObject.SetActive(true);

            new GameObject("_EnvMan").AddComponent<EnvMan>();
        }

        public static GameObject Place(string prefabName, Vector3 position)
        {
            GameObject placed = Object.Instantiate(Jotunn.Managers.PrefabManager.Instance.GetPrefab(prefabName));
            placed.transform.position = position;
            return placed;
        }

        /// <summary>Places a view of a piece already in the world, as another client sees it.</summary>
        public static GameObject PlaceAsClient(long client, ZDO zdo, string prefabName, Vector3 position)
        {
            ZNetScene.CurrentClient = client;
            ZNetScene.NextZDO = zdo;
            try { return Place(prefabName, position); }
            finally { ZNetScene.CurrentClient = 1; }
        }

        public static GameObject Child(GameObject piece, string name) =>
            piece.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;

        /// <summary>Sets the time of day and runs one frame of the given length.</summary>
        public static void Frame(bool night, float seconds)
        {
            EnvMan.instance.m_dayFraction = night ? 0.95f : 0.5f;
            Time.Step(seconds);
        }
    }
}
