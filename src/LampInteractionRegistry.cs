/*
 * Prepares the listed lamp prefabs for color interaction. Initialize binds an on/off setting.
 * RegisterAll skips any name PrefabManager doesn't return, gives each found prefab a
 * LampNetworkController, and when the setting is on adds a LampColorCycler to every descendant
 * whose name starts with Bolb_Biome_.
 */
using System.Collections.Generic;
using BepInEx.Configuration;
using UnityEngine;
using Jotunn.Managers;

namespace WelbeLix
{
    public static class LampInteractionRegistry
    {
        private static ConfigEntry<bool> WorldGateLampInteractionEnabled;

        private static readonly List<string> RegisteredPrefabs = new List<string>
        {
            "Biome_Gate_Lamp"
        };

        public static void Initialize(ConfigFile config)
        {
            WorldGateLampInteractionEnabled = config.Bind(
                "World Gate Lamp",
                "EnableColorInteraction",
                true,
                "Allow players to press E on the World Gate Lamp to cycle its light color.");
        }

        public static void RegisterAll()
        {
            foreach (string prefabName in RegisteredPrefabs)
            {
                GameObject prefab = PrefabManager.Instance.GetPrefab(prefabName);
                if (prefab == null) continue;

                // Ensure the network controller is present
                if (!prefab.GetComponent<LampNetworkController>())
                    prefab.AddComponent<LampNetworkController>();
                    
                // The controller is added before this check, so with interaction off the prefab
                // still has it but no bulb gets a cycler. If Initialize never ran, the setting is
                // null and cyclers are added.
                if (WorldGateLampInteractionEnabled != null && !WorldGateLampInteractionEnabled.Value) { 
                    continue; // Allow the player to turn off their own color switching.
                }

                // Attach LampColorCycler to child bulbs with Bolb_Biome_ prefix
                foreach (Transform child in prefab.GetComponentsInChildren<Transform>(true))
                {
                    if (!child.name.StartsWith("Bolb_Biome_"))
                        continue;

                    // This check stops repeated RegisterAll calls from stacking cyclers.
                    if (!child.GetComponent<LampColorCycler>())
                        child.gameObject.AddComponent<LampColorCycler>();
                }
            }
        }
    }
}
