/*
 * Holds one piece's prefab name, display name, build requirements, description and default
 * comfort, which defaults to 0; the config registry copies the requirements and comfort as its
 * fallbacks.
 */
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;

namespace WelbeLix
{
    public class RelicRegistration
    {
        public string PrefabName;
        public string DisplayName;
        public Jotunn.Configs.RequirementConfig[] Requirements;
        public string Description;
        public int Comfort;

        public RelicRegistration(string prefab, string display, RequirementConfig[] reqs, string desc, int comfort = 0)
        {
            PrefabName = prefab;
            DisplayName = display;
            Requirements = reqs;
            Description = desc;
            Comfort = comfort;
        }
    }
}
