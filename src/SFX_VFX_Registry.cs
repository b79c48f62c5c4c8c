/*
 * Chooses the placement and destruction effect prefabs for a build piece by its prefab name. Names
 * in WoodObjects get wood sounds and visuals, and every other name gets stone ones. The prefabs
 * are fetched from ZNetScene on each call rather than cached, so results depend on that scene
 * existing when the call is made.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WelbeLix {
    public static class SFX_VFX_Registry {
        /// <summary>
        /// Assigns all four out values on both branches, so callers always receive a value, though
        /// any of them may be null. For example, "Rome_Wall_Banner" takes the wood branch, while a
        /// name like "Rome_Wall" (absent from the set) takes the stone branch.
        /// </summary>
        public static void GetEffects(string prefabName, out GameObject vfxPlace, out GameObject sfxPlace, out GameObject destroyVFX, out GameObject destroySFX) {
            if (WoodObjects.Contains(prefabName)) {
                // The null-conditional operator makes every output null when ZNetScene.instance is
                // null, instead of throwing.
                vfxPlace = ZNetScene.instance?.GetPrefab("vfx_Place_wood");
                sfxPlace = ZNetScene.instance?.GetPrefab("sfx_build_hammer_wood");
                destroyVFX = ZNetScene.instance?.GetPrefab("vfx_destroyed");
                destroySFX = ZNetScene.instance?.GetPrefab("sfx_wood_break");
            } else { // StoneObjects
                vfxPlace = ZNetScene.instance?.GetPrefab("vfx_Place_stone");
                sfxPlace = ZNetScene.instance?.GetPrefab("sfx_build_hammer_stone");
                // The destroyed visual is the same prefab in both branches; only the break sound
                // differs.
                destroyVFX = ZNetScene.instance?.GetPrefab("vfx_destroyed");
                destroySFX = ZNetScene.instance?.GetPrefab("sfx_rock_destroyed");
            }
        }

        /// <summary>
        /// Membership uses the default string comparer, so matching is exact and case-sensitive.
        /// The words in a name do not decide the branch: entries like "Sandstone_Banner" still get
        /// wood effects. A new piece needs its exact prefab name added here to get wood effects.
        /// </summary>
        private static readonly HashSet<string> WoodObjects = new HashSet<string>
{
    "Syrino_Gate_Banner",
    "Deadwood_Gate_Banner",
    "Frostwood_Gate_Banner",
    "Darkwood_Gate_Banner",
    "Whitewood_Gate_Banner",
    "Redwood_Gate_Banner",
    "Grimgrove_Gate_Banner",
    "Acacia_Gate_Banner",
    "Scarwood_Gate_Banner",
    "Jadewood_Gate_Banner",
    "JJ_Gate_Banner",
    "Sakura_Gate_Banner",
    "Slayer_Gate_Banner",
    "Egypt_Gate_Banner",
    "Rome_Gate_Banner",
    "Snake_Gate_Banner",
    "Jonestown_Gate_Banner",
    "Jonesland_Gate_Banner",
    "Sandstone_Gate_Banner",
    "Dragonstone_Gate_Banner",
    "Murkwood_Gate_Banner",
    "Pirate_1_Gate_Banner",
    "Pirate_2_Gate_Banner",
    "Pirate_3_Gate_Banner",
    "Pirate_4_Gate_Banner",
    "Whisperwood_Gate_Banner",
    "Blackwood_Gate_Banner",
    "Elmwood_Gate_Banner",
    "Willowwood_Gate_Banner",
    "Silverstone_Gate_Banner",
    "Steelstone_Gate_Banner",
    "Gorilla_Gate_Banner",
    "Orangutan_Gate_Banner",
    "Mandrill_Gate_Banner",
    "Eagle_Gate_Banner",
    "Wyrmwood_Gate_Banner",
    "Dreadmire_Gate_Banner",
    "TheWall_Gate_Banner",
    "Syrino_Banner",
    "Frostwood_Banner",
    "Deadwood_Banner",
    "Darkwood_Banner",
    "Whitewood_Banner",
    "Redwood_Banner",
    "Grimgrove_Banner",
    "Acacia_Banner",
    "Scarwood_Banner",
    "Jadewood_Banner",
    "JJ_Banner",
    "Sakura_Banner",
    "Slayer_Banner",
    "Egypt_Banner",
    "Rome_Banner",
    "Snake_Banner",
    "Jonestown_Banner",
    "Jonesland_Banner",
    "Sandstone_Banner",
    "Dragonstone_Banner",
    "Murkwood_Banner",
    "Pirate_1_Banner",
    "Pirate_2_Banner",
    "Pirate_3_Banner",
    "Pirate_4_Banner",
    "Whisperwood_Banner",
    "Blackwood_Banner",
    "Elmwood_Banner",
    "Willowwood_Banner",
    "Silverstone_Banner",
    "Steelstone_Banner",
    "Gorilla_Banner",
    "Orangutan_Banner",
    "Mandrill_Banner",
    "Eagle_Banner",
    "Wyrmwood_Banner",
    "Dreadmire_Banner",
    "TheWall_Banner",
    "TheSyrino_Wall_Banner",
    "Deadwood_Wall_Banner",
    "Frostwood_Wall_Banner",
    "Darkwood_Wall_Banner",
    "Whitewood_Wall_Banner",
    "Redwood_Wall_Banner",
    "Grimgrove_Wall_Banner",
    "Acacia_Wall_Banner",
    "Scarwood_Wall_Banner",
    "Jadewood_Wall_Banner",
    "JJ_Wall_Banner",
    "Sakura_Wall_Banner",
    "Slayer_Wall_Banner",
    "Egypt_Wall_Banner",
    "Rome_Wall_Banner",
    "Snake_Wall_Banner",
    "Jonestown_Wall_Banner",
    "Jonesland_Wall_Banner",
    "Sandstone_Wall_Banner",
    "Dragonstone_Wall_Banner",
    "Murkwood_Wall_Banner",
    "Pirate_1_Wall_Banner",
    "Pirate_2_Wall_Banner",
    "Pirate_3_Wall_Banner",
    "Pirate_4_Wall_Banner",
    "Whisperwood_Wall_Banner",
    "Blackwood_Wall_Banner",
    "Elmwood_Wall_Banner",
    "Willowwood_Wall_Banner",
    "Silverstone_Wall_Banner",
    "Steelstone_Wall_Banner",
    "Gorilla_Wall_Banner",
    "Orangutan_Wall_Banner",
    "Mandrill_Wall_Banner",
    "Eagle_Wall_Banner",
    "Wyrmwood_Wall_Banner",
    "Dreadmire_Wall_Banner",
    "TheWall_Wall_Banner",
};

    }
}
