/*
 * Plugin entry point: on Awake it applies Harmony patches, binds the hammer tab name and adds that
 * category, sets up the config registries, then loads the embedded asset bundle and defers piece
 * registration until Jotunn reports prefabs registered. Any failure finding or loading the bundle
 * returns early, so RegisterNow is never subscribed.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Managers;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace WelbeLix
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid, BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("syrino.currency", BepInDependency.DependencyFlags.HardDependency)]
    public class WelbeLix : BaseUnityPlugin
    {
        public const string PluginGUID = "Syrino.BiomeBanners";
        public const string PluginName = "WelbeLix";
        public const string PluginVersion = "1.0.1";

        private AssetBundle relicsBundle;
        public static ConfigEntry<string> PlayerPreferredCategory;

        private void Awake()
        {
            new Harmony("syrino.biomebanners.harmony").PatchAll();

            PlayerPreferredCategory = Config.Bind("UI", "CustomHammerTab", "Syrino", "Custom hammer tab category name");
            // The category uses the value read at startup; changing the config later does not add
            // a new tab here.
            PieceManager.Instance.AddPieceCategory(PlayerPreferredCategory.Value);
            BannerLightRegistry.Initialize(Config);
            PieceConfigRegistry.Initialize(Config, RelicRegistrar.AllRegistrations);
            LampInteractionRegistry.Initialize(Config);

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The first manifest resource whose name contains "regions", compared in lower case,
            // is taken as the bundle.
            string resourceName = assembly.GetManifestResourceNames().FirstOrDefault(r => r.ToLower().Contains("regions"));
            if (string.IsNullOrEmpty(resourceName))
            {
                Logger.LogError("Could not find embedded asset bundle resource containing 'regions'.");
                return;
            }

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    Logger.LogError("Embedded asset bundle stream was null for '" + resourceName + "'.");
                    return;
                }

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The stream is copied into memory because AssetBundle.LoadFromMemory takes a
                    // byte array.
                    stream.CopyTo(memoryStream);
                    relicsBundle = AssetBundle.LoadFromMemory(memoryStream.ToArray());
                }
            }

            if (relicsBundle == null)
            {
                Logger.LogError("Failed to load AssetBundle from embedded resource!");
                return;
            }

            PrefabManager.OnPrefabsRegistered += RegisterNow;
        }

        private void RegisterNow()
        {
            // Runs from Jotunn's prefab-registered event, so relic and lamp registration happen
            // after Jotunn's prefabs are available.
            if (relicsBundle == null) return;
            RelicRegistrar.RegisterAllRelics(relicsBundle);
            LampInteractionRegistry.RegisterAll();
            Logger.LogInfo("[WelbeLix] Registration complete. Hammer tab: '" + PlayerPreferredCategory.Value + "'.");
        }
    }
}
