/*
 * Turns each piece registration into a per-piece config section and answers build cost,
 * visibility, comfort and crafting station queries from it. Initialize binds the entries once,
 * keyed by prefab name; the getters read the live config values and fall back to registration
 * defaults when a piece is unknown or its cost string fails to parse. Costs round-trip as text:
 * FormatRequirements writes the defaults and TryParseRequirements reads them back.
 */
using BepInEx.Configuration;
using Jotunn.Configs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelbeLix
{
    public static class PieceConfigRegistry
    {
        private sealed class PieceOptions
        {
            public RequirementConfig[] DefaultRequirements;
            public ConfigEntry<string> CraftingCosts;
            public ConfigEntry<bool> Visible;
            public ConfigEntry<int> Comfort;
            public ConfigEntry<string> CraftingStation;
        }

        private static readonly Dictionary<string, PieceOptions> configs = new Dictionary<string, PieceOptions>();

        public static void Initialize(ConfigFile config, IEnumerable<RelicRegistration> registrations)
        {
            // A non-empty dictionary turns later calls into no-ops, so entries bind once; a later
            // registration with the same prefab name replaces the earlier dictionary entry.
            if (config == null || registrations == null || configs.Count > 0) return;

            foreach (RelicRegistration reg in registrations)
            {
                string section = "Pieces - " + reg.PrefabName;
                // Defaults are copied so later changes to the registration's array do not alter
                // the fallback recipe.
                RequirementConfig[] defaults = CloneRequirements(reg.Requirements);

                configs[reg.PrefabName] = new PieceOptions
                {
                    DefaultRequirements = defaults,
                    CraftingCosts = config.Bind(section, "CraftingCosts", FormatRequirements(defaults), "Build costs as ItemPrefab:Amount pairs separated by commas. Leave empty for no build cost."),
                    Visible = config.Bind(section, "Visible", true, "Show this prefab in the hammer build menu."),
                    Comfort = config.Bind(section, "Comfort", reg.Comfort, "Comfort value for this prefab. Existing default behavior is preserved when both this value and the registration default are 0."),
                    CraftingStation = config.Bind(section, "CraftingStation", "piece_workbench", "Required crafting station prefab. Use None or leave empty for no required crafting station.")
                };
            }
        }

        public static RequirementConfig[] GetRequirements(RelicRegistration reg)
        {
            if (reg == null || !configs.TryGetValue(reg.PrefabName, out PieceOptions options))
            {
                return reg != null ? CloneRequirements(reg.Requirements) : Array.Empty<RequirementConfig>();
            }

            RequirementConfig[] parsed;
            // A blank cost string parses as success with no requirements; any malformed entry
            // rejects the whole string and the stored defaults are returned instead. Both paths
            // return new arrays.
            if (TryParseRequirements(options.CraftingCosts.Value, out parsed)) return parsed;

            Jotunn.Logger.LogWarning("[WelbeLix] Invalid CraftingCosts config for " + reg.PrefabName + ". Keeping the original recipe.");
            return CloneRequirements(options.DefaultRequirements);
        }

        public static bool GetVisible(RelicRegistration reg)
        {
            // Null or unregistered pieces count as visible.
            return reg == null || !configs.TryGetValue(reg.PrefabName, out PieceOptions options) || options.Visible.Value;
        }

        public static int GetComfort(RelicRegistration reg)
        {
            // Negative config values clamp to 0, e.g. -5 gives 0; unregistered pieces use the
            // registration's own comfort and null gives 0.
            return reg != null && configs.TryGetValue(reg.PrefabName, out PieceOptions options) ? Math.Max(0, options.Comfort.Value) : reg != null ? reg.Comfort : 0;
        }

        public static string GetCraftingStation(RelicRegistration reg)
        {
            string value = reg != null && configs.TryGetValue(reg.PrefabName, out PieceOptions options) ? options.CraftingStation.Value : "piece_workbench";
            // Empty, whitespace, None or Disabled, in any case, mean no station and yield an empty
            // string; unregistered or null pieces get piece_workbench.
            if (string.IsNullOrWhiteSpace(value) || value.Equals("None", StringComparison.OrdinalIgnoreCase) || value.Equals("Disabled", StringComparison.OrdinalIgnoreCase)) return string.Empty;
            return value.Trim();
        }

        private static string FormatRequirements(IEnumerable<RequirementConfig> requirements)
        {
            if (requirements == null) return string.Empty;
            // Writes e.g. "Wood:10, Stone:5"; per-level amounts and recover flags are not written,
            // so parsed costs come back with 0 per level and recover on.
            return string.Join(", ", requirements.Select(r => r.Item + ":" + r.Amount));
        }

        private static bool TryParseRequirements(string value, out RequirementConfig[] requirements)
        {
            requirements = Array.Empty<RequirementConfig>();
            if (string.IsNullOrWhiteSpace(value)) return true;

            List<RequirementConfig> parsed = new List<RequirementConfig>();
            string[] entries = value.Split(',');
            foreach (string rawEntry in entries)
            {
                string entry = rawEntry.Trim();
                if (entry.Length == 0) continue;

                // The last colon splits item from amount; a colon at the start or end fails, as do
                // an empty item and non-numeric or non-positive amounts, e.g. "Wood:10, ,Stone: 5"
                // parses to two entries but "Wood:0" fails.
                int separator = entry.LastIndexOf(':');
                if (separator <= 0 || separator >= entry.Length - 1) return false;

                string item = entry.Substring(0, separator).Trim();
                string amountText = entry.Substring(separator + 1).Trim();
                int amount;
                if (item.Length == 0 || !int.TryParse(amountText, out amount) || amount <= 0) return false;

                parsed.Add(new RequirementConfig(item, amount, 0, true));
            }

            requirements = parsed.ToArray();
            return true;
        }

        private static RequirementConfig[] CloneRequirements(IEnumerable<RequirementConfig> requirements)
        {
            if (requirements == null) return Array.Empty<RequirementConfig>();
            return requirements.Select(r => new RequirementConfig(r.Item, r.Amount, r.AmountPerLevel, r.Recover)).ToArray();
        }
    }
}
