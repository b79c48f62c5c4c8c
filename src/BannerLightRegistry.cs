/*
 * Holds default night-light settings for each banner prefab, lets users override them through a
 * BepInEx config file, and hands the result to BannerLampController when a matching prefab is
 * registered. Initialize binds one config entry per table key and parses it back into that key's
 * settings object, so it must run before Register for overrides to apply. Register copies the
 * current values into the controller, so later edits don't reach controllers already attached. The
 * static table is the only shared state, and GetAllColors reads it as it stands at call time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BepInEx.Configuration;
using UnityEngine;

namespace WelbeLix
{
    public static class BannerLightRegistry
    {
        /// <summary>
        /// Mutable settings for one prefab. The constructor values are defaults, and Parse replaces
        /// each field only when its part of the config string is valid.
        /// </summary>
        private class BannerLightConfig
        {
            /// <summary>
            /// Name of the descendant object that BannerLampController searches for to find its
            /// lights and emissive renderer.
            /// </summary>
            public string BulbName;

            public Color Color;
            /// <summary>
            /// Through Register, Intensity becomes the controller's NightIntensity and Emission
            /// becomes its NightEmissionMultiplier.
            /// </summary>
            public float Intensity;
            public float Emission;

            public BannerLightConfig(string bulb, Color color, float intensity, float emission)
            {
                BulbName = bulb;
                Color = color;

                Intensity = intensity;
                Emission = emission;
            }

            /// <summary>
            /// Writes the current fields as the entry's default and then reads the entry back, so a
            /// new file gets the defaults and an edited one overrides them.
            /// </summary>
            public void LoadFromConfig(ConfigFile config, string prefabName)
            {
                string section = "BannerLights";

                // color components as 0-255 integers
                int r = Mathf.RoundToInt(Color.r * 255f);
                int g = Mathf.RoundToInt(Color.g * 255f);
                int bVal = Mathf.RoundToInt(Color.b * 255f);

                // For Syrino_Banner, 0.78*255=198.9 rounds to 199, 0.68 gives 173 and 0.88 gives
                // 224, so the default reads "199,173,224 | 1.8 | 1.6". Invariant culture keeps the
                // decimal separator a dot on every locale, which matches how Parse reads it back.
                var entry = config.Bind(
                    section,
                    prefabName,
                    $"{r},{g},{bVal} | {Intensity.ToString(CultureInfo.InvariantCulture)} | {Emission.ToString(CultureInfo.InvariantCulture)}",
                    "RGB(0-255) | Intensity | Emission");

                // Parsing even an untouched default replaces the color with its rounded form; for
                // example 0.78 becomes 199/255, about 0.7804.
                Parse(entry.Value);
            }

            /// <summary>
            /// Expects "R,G,B | intensity | emission". Once the part count is right, each of the
            /// three parts falls back to its current value on its own when it fails to parse.
            /// </summary>
            private void Parse(string value)
            {
                // A blank entry keeps every default.
                if (string.IsNullOrWhiteSpace(value)) return;

                var ColorIntensityEmission = value.Split('|');

                // Any other number of '|' parts, such as a missing emission field, discards the
                // whole entry, including a color that would have parsed.
                if (ColorIntensityEmission.Length != 3) return;

                // Trim only touches the ends of the RGB part. Spaces after the commas still parse
                // because NumberStyles.Float allows leading and trailing whitespace.
                var rgb = ColorIntensityEmission[0].Trim().Split(',');

                if (rgb.Length == 3)
                {
                    // All three channels must parse or the color stays unchanged, so a partial
                    // color is never applied. Decimal inputs such as 127.5 are accepted.
                    if (float.TryParse(rgb[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float r) && 
                        float.TryParse(rgb[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float g) && 
                        float.TryParse(rgb[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float b))
                    {
                        // Dividing by 255 maps the 0-255 input into Unity's 0-1 range, so 188
                        // gives about 0.737. Alpha is 1.
                        Color = new Color(r / 255f, g / 255f, b / 255f);
                    }
                }

                // Spaces around the '|' separators are accepted by NumberStyles.Float, so " 1.8 "
                // parses as 1.8.
                if (float.TryParse(ColorIntensityEmission[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float intensity)) 
                    Intensity = intensity;

                if (float.TryParse(ColorIntensityEmission[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float emission)) 
                    Emission = emission;
            }
        }

        /// <summary>
        /// Keyed by exact prefab name. Each banner has a plain entry and a Gate entry that share
        /// color, intensity and emission but name different bulbs. The keys are also the config
        /// entry names, so renaming a key creates a new default entry and leaves a user's old value
        /// unread.
        /// </summary>
        private static readonly Dictionary<string, BannerLightConfig> configs =
            new Dictionary<string, BannerLightConfig>
            {
                { "Syrino_Banner", new BannerLightConfig("Bolb_Syrino_Banner", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },
                { "Syrino_Gate_Banner", new BannerLightConfig("Bolb_Syrino_Gate", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },

                { "Deadwood_Banner", new BannerLightConfig("Bolb_Deadwood_Banner", new Color(0.737f, 0.043f, 0.043f), 1.9f, 1.7f) },
                { "Deadwood_Gate_Banner", new BannerLightConfig("Bolb_Deadwood_Gate", new Color(0.737f, 0.043f, 0.043f), 1.9f, 1.7f) },

                { "Frostwood_Banner", new BannerLightConfig("Bolb_Frostwood_Banner", new Color(0.55f, 0.9f, 1f), 1.6f, 1.3f) },
                { "Frostwood_Gate_Banner", new BannerLightConfig("Bolb_Frostwood_Gate", new Color(0.55f, 0.9f, 1f), 1.6f, 1.3f) },

                { "Darkwood_Banner", new BannerLightConfig("Bolb_Darkwood_Banner", new Color(0.3f, 1f, 0.55f), 1.6f, 1.8f) },
                { "Darkwood_Gate_Banner", new BannerLightConfig("Bolb_Darkwood_Gate", new Color(0.3f, 1f, 0.55f), 1.6f, 1.8f) },

                { "Whitewood_Banner", new BannerLightConfig("Bolb_Whitewood_Banner", new Color(1f, 1f, 1f), 1.6f, 1.8f) },
                { "Whitewood_Gate_Banner", new BannerLightConfig("Bolb_Whitewood_Gate", new Color(1f, 1f, 1f), 1.6f, 1.8f) },

                { "Redwood_Banner", new BannerLightConfig("Bolb_Redwood_Banner", new Color(1f, 0.165f, 0f), 1.6f, 1.8f) },
                { "Redwood_Gate_Banner", new BannerLightConfig("Bolb_Redwood_Gate", new Color(1f, 0.165f, 0f), 1.6f, 1.8f) },

                { "Grimgrove_Banner", new BannerLightConfig("Bolb_Grimgrove_Banner", new Color(0.18f, 0.85f, 0.3f), 1.6f, 1.8f) },
                { "Grimgrove_Gate_Banner", new BannerLightConfig("Bolb_Grimgrove_Gate", new Color(0.18f, 0.85f, 0.3f), 1.6f, 1.8f) },

                { "Acacia_Banner", new BannerLightConfig("Bolb_Acacia_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Acacia_Gate_Banner", new BannerLightConfig("Bolb_Acacia_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Jadewood_Banner", new BannerLightConfig("Bolb_Jadewood_Banner", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },
                { "Jadewood_Gate_Banner", new BannerLightConfig("Bolb_Jadewood_Gate", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },

                { "JJ_Banner", new BannerLightConfig("Bolb_JJ_Banner", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },
                { "JJ_Gate_Banner", new BannerLightConfig("Bolb_JJ_Gate", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },

                { "Scarwood_Banner", new BannerLightConfig("Bolb_Scarwood_Banner", new Color(1f, 0.6f, 0.1f), 1.6f, 1.8f) },
                { "Scarwood_Gate_Banner", new BannerLightConfig("Bolb_Scarwood_Gate", new Color(1f, 0.6f, 0.1f), 1.6f, 1.8f) },

                { "Sakura_Banner", new BannerLightConfig("Bolb_Sakura_Banner", new Color(1f, 0.45f, 0.65f), 1.6f, 1.8f) },
                { "Sakura_Gate_Banner", new BannerLightConfig("Bolb_Sakura_Gate", new Color(1f, 0.45f, 0.65f), 1.6f, 1.8f) },

                { "Slayer_Banner", new BannerLightConfig("Bolb_Slayer_Banner", new Color(0.3f, 1f, 0.55f), 1.6f, 1.8f) },
                { "Slayer_Gate_Banner", new BannerLightConfig("Bolb_Slayer_Gate", new Color(0.3f, 1f, 0.55f), 1.6f, 1.8f) },

                { "Egypt_Banner", new BannerLightConfig("Bolb_Egypt_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Egypt_Gate_Banner", new BannerLightConfig("Bolb_Egypt_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Rome_Banner", new BannerLightConfig("Bolb_Rome_Banner", new Color(0.75f, 0.9f, 0.7f), 1.6f, 1.8f) },
                { "Rome_Gate_Banner", new BannerLightConfig("Bolb_Rome_Gate", new Color(0.75f, 0.9f, 0.7f), 1.6f, 1.8f) },

                { "Snake_Banner", new BannerLightConfig("Bolb_Snake_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Snake_Gate_Banner", new BannerLightConfig("Bolb_Snake_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Jonestown_Banner", new BannerLightConfig("Bolb_Jonestown_Banner", new Color(0.74f, 0.68f, 0.88f), 1.6f, 1.6f) },
                { "Jonestown_Gate_Banner", new BannerLightConfig("Bolb_Jonestown_Gate", new Color(0.74f, 0.68f, 0.88f), 1.6f, 1.6f) },

                { "Jonesland_Banner", new BannerLightConfig("Bolb_Jonesland_Banner", new Color(0.74f, 0.68f, 0.88f), 1.6f, 1.6f) },
                { "Jonesland_Gate_Banner", new BannerLightConfig("Bolb_Jonesland_Gate", new Color(0.74f, 0.68f, 0.88f), 1.6f, 1.6f) },

                { "Sandstone_Banner", new BannerLightConfig("Bolb_Sandstone_Banner", new Color(0.75f, 0.9f, 0.7f), 1.6f, 1.8f) },
                { "Sandstone_Gate_Banner", new BannerLightConfig("Bolb_Sandstone_Gate", new Color(0.75f, 0.9f, 0.7f), 1.6f, 1.8f) },

                { "Dragonstone_Banner", new BannerLightConfig("Bolb_Dragonstone_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Dragonstone_Gate_Banner", new BannerLightConfig("Bolb_Dragonstone_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Murkwood_Banner", new BannerLightConfig("Bolb_Murkwood_Banner", new Color(0.74f, 0.68f, 0.88f), 1.6f, 1.6f) },
                { "Murkwood_Gate_Banner", new BannerLightConfig("Bolb_Murkwood_Gate", new Color(0.74f, 0.68f, 0.88f), 1.6f, 1.6f) },

                { "Pirate_1_Banner", new BannerLightConfig("Bolb_Pirate_1_Banner", new Color(0.3f, 1f, 0.55f), 1.6f, 1.8f) },
                { "Pirate_1_Gate_Banner", new BannerLightConfig("Bolb_Pirate_1_Gate", new Color(0.3f, 1f, 0.55f), 1.6f, 1.8f) },

                { "Pirate_2_Banner", new BannerLightConfig("Bolb_Pirate_2_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Pirate_2_Gate_Banner", new BannerLightConfig("Bolb_Pirate_2_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Pirate_3_Banner", new BannerLightConfig("Bolb_Pirate_3_Banner", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },
                { "Pirate_3_Gate_Banner", new BannerLightConfig("Bolb_Pirate_3_Gate", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },

                { "Pirate_4_Banner", new BannerLightConfig("Bolb_Pirate_4_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Pirate_4_Gate_Banner", new BannerLightConfig("Bolb_Pirate_4_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Whisperwood_Banner", new BannerLightConfig("Bolb_Whisperwood_Banner", new Color(0.9f, 0.3f, 0.78f), 1.6f, 1.6f) },
                { "Whisperwood_Gate_Banner", new BannerLightConfig("Bolb_Whisperwood_Gate", new Color(0.9f, 0.3f, 0.78f), 1.6f, 1.6f) },

                { "Blackwood_Banner", new BannerLightConfig("Bolb_Blackwood_Banner", new Color(0.65f, 0.85f, 1f), 1.8f, 1.6f) },
                { "Blackwood_Gate_Banner", new BannerLightConfig("Bolb_Blackwood_Gate", new Color(0.65f, 0.85f, 1f), 1.8f, 1.6f) },

                { "Elmwood_Banner", new BannerLightConfig("Bolb_Elmwood_Banner", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },
                { "Elmwood_Gate_Banner", new BannerLightConfig("Bolb_Elmwood_Gate", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },

                { "Willowwood_Banner", new BannerLightConfig("Bolb_Willowwood_Banner", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },
                { "Willowwood_Gate_Banner", new BannerLightConfig("Bolb_Willowwood_Gate", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },

                { "Silverstone_Banner", new BannerLightConfig("Bolb_Silverstone_Banner", new Color(0.75f, 0.9f, 0.7f), 1.6f, 1.8f) },
                { "Silverstone_Gate_Banner", new BannerLightConfig("Bolb_Silverstone_Gate", new Color(0.75f, 0.9f, 0.7f), 1.6f, 1.8f) },

                { "Steelstone_Banner", new BannerLightConfig("Bolb_Steelstone_Banner", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },
                { "Steelstone_Gate_Banner", new BannerLightConfig("Bolb_Steelstone_Gate", new Color(0.78f, 0.68f, 0.88f), 1.8f, 1.6f) },

                { "Gorilla_Banner", new BannerLightConfig("Bolb_Gorilla_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Gorilla_Gate_Banner", new BannerLightConfig("Bolb_Gorilla_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Orangutan_Banner", new BannerLightConfig("Bolb_Orangutan_Banner", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },
                { "Orangutan_Gate_Banner", new BannerLightConfig("Bolb_Orangutan_Gate", new Color(1f, 0.62f, 0.1f), 1.6f, 1.8f) },

                { "Mandrill_Banner", new BannerLightConfig("Bolb_Mandrill_Banner", new Color(1f, 0.6f, 0.1f), 1.6f, 1.8f) },
                { "Mandrill_Gate_Banner", new BannerLightConfig("Bolb_Mandrill_Gate", new Color(1f, 0.6f, 0.1f), 1.6f, 1.8f) },

                { "Eagle_Banner", new BannerLightConfig("Bolb_Eagle_Banner", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },
                { "Eagle_Gate_Banner", new BannerLightConfig("Bolb_Eagle_Gate", new Color(0.2f, 0.9f, 0.55f), 1.6f, 1.8f) },

                { "Wyrmwood_Banner", new BannerLightConfig("Bolb_Wyrmwood_Banner", new Color(0.737f, 0.043f, 0.043f), 1.9f, 1.7f) },
                { "Wyrmwood_Gate_Banner", new BannerLightConfig("Bolb_Wyrmwood_Gate", new Color(0.737f, 0.043f, 0.043f), 1.9f, 1.7f) },

                { "Dreadmire_Banner", new BannerLightConfig("Bolb_Dreadmire_Banner", new Color(0.333f, 0.839f, 0.745f), 1.9f, 1.7f) },
                { "Dreadmire_Gate_Banner", new BannerLightConfig("Bolb_Dreadmire_Gate", new Color(0.333f, 0.839f, 0.745f), 1.9f, 1.7f) },

                { "TheWall_Banner", new BannerLightConfig("Bolb_TheWall_Banner", new Color(1f, 1f, 1f), 1.6f, 1.8f) },
                { "TheWall_Gate_Banner", new BannerLightConfig("Bolb_TheWall_Gate", new Color(1f, 1f, 1f), 1.6f, 1.8f) }
            };

        /// <summary>
        /// Changes the shared entries in place, and the settings stay in effect for every later
        /// Register and GetAllColors call.
        /// </summary>
        public static void Initialize(ConfigFile config)
        {
            foreach (var kvp in configs)
                kvp.Value.LoadFromConfig(config, kvp.Key);
        }

        /// <summary>
        /// A prefab whose name is not a key gets nothing. Each call builds a new bulb list, so
        /// controllers never share one list object.
        /// </summary>
        public static void Register(GameObject prefab)
        {
            if (!configs.TryGetValue(prefab.name, out var c)) return;

            // AttachTo returns early when the prefab already has a BannerLampController, so a
            // second Register neither adds another controller nor updates the first one's values.
            BannerLampController.AttachTo(
                prefab,
                new List<string> { c.BulbName },
                c.Color,
                c.Intensity,
                c.Emission);
        }

        /// <summary>
        /// Returns the set of unique color values across all configured banners.
        /// </summary>
        public static List<Color> GetAllColors()
        {
            // The HashSet drops exact duplicates through Color equality, so banners that share a
            // color, such as the Syrino, JJ, Pirate_3 and Steelstone entries, give one item.
            // Nearly equal colors, such as red 0.78 and 0.74, stay separate.
            var colors = new HashSet<Color>();
            foreach (var c in configs.Values)
            {
                colors.Add(c.Color);
            }
            // List order follows the set's enumeration and is not tied to the table's order.
            return new List<Color>(colors);
        }
    }
}
