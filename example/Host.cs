using System.Linq;
using UnityEngine;
using Plugin = WelbeLix.WelbeLix;

namespace WelbeLix.Example
{
    /// <summary>
    /// Does the host's part, and no more: starts the plug-in as BepInEx does, wakes the game's
    /// scene (which makes Jotunn raise OnPrefabsRegistered).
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
        }
    }
}
