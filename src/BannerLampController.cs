using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace WelbeLix
{
    /// <summary>
    /// Drives the point lights and emissive materials of the named bulb children, turning them on
    /// at night and off by day in NightColor.
    /// </summary>
    public class BannerLampController : MonoBehaviour
    {
        /// <summary>
        /// Read in Awake, so it must be filled before Awake runs; AttachTo sets it on the prefab
        /// for that reason.
        /// </summary>
        public List<string> BulbObjectNames = new List<string>();

        public Color NightColor = new Color(0.78f, 0.68f, 0.88f);
        public float NightIntensity = 2.5f;        // base Light.intensity
        public float NightEmissionMultiplier = 3f; // shader emission boost
        public bool NormalizePerceivedBrightness = true; // auto-compensates bright vs dark colors

        private readonly List<Light> lights = new List<Light>();
        private readonly List<Material> materials = new List<Material>();

        /// <summary>
        /// Reference color used to normalize perceived brightness.
        /// This is the "standard" color that NightIntensity was originally tuned for.
        /// Brighter/whiter colors get dimmer, darker colors get boosted, so
        /// all configured colors look consistent.
        /// </summary>
        private static readonly Color ReferenceColor = new Color(0.78f, 0.68f, 0.88f); // light purple
        private float referenceLuminance;

        private bool lastNightState = false;
        private bool initialized = false;

        private void Awake()
        {
            // Computed once per instance and used as the divisor side of the brightness ratio in
            // ApplyState.
            referenceLuminance = ComputeLuminanceLinear(ReferenceColor);

            foreach (string name in BulbObjectNames)
            {
                // Only the first child whose name matches is used. A name with no match is skipped
                // silently.
                Transform bulb = GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == name);
                if (bulb == null) continue;

                // Lights
                foreach (Light l in bulb.GetComponentsInChildren<Light>(true))
                {
                    if (l == null) continue;

                    l.type = LightType.Point;
                    l.shadows = LightShadows.None;
                    l.range = 5f;
                    lights.Add(l);
                }

                // Renderer material
                Renderer r = bulb.GetComponent<Renderer>();
                // Renderer.material gives this renderer its own copy, so later colour changes
                // affect only this lamp.
                if (r != null && r.material != null)
                {
                    Material m = r.material;
                    if (m.HasProperty("_Metallic")) m.SetFloat("_Metallic", 0f);
                    if (m.HasProperty("_Glossiness")) m.SetFloat("_Glossiness", 0.4f);
                    if (m.HasProperty("_Smoothness")) m.SetFloat("_Smoothness", 0.4f);
                    m.EnableKeyword("_EMISSION");
                    m.globalIlluminationFlags = MaterialGlobalIlluminationFlags.RealtimeEmissive;
                    materials.Add(m);
                }
            }

            initialized = true;
        }

        private void OnDestroy()
        {
            // The copies made by Renderer.material are not freed with the lamp's object, so they go here.
            foreach (Material m in materials)
            {
                if (m != null) Destroy(m);
            }
        }

        private void Update()
        {
            // Until EnvMan exists and day/night is known, lights keep whatever state the prefab
            // had.
            if (!initialized || EnvMan.instance == null) return;

            bool isNight = EnvMan.IsNight();
            // Colour and emission are written only when day/night flips. lastNightState starts
            // false, so a lamp that spawns in daytime gets no ApplyState call until the first
            // night.
            if (isNight != lastNightState)
            {
                lastNightState = isNight;
                float intensity = isNight ? NightIntensity : 0f;
                ApplyState(intensity);
            }

            // Per-frame work
            foreach (Light l in lights)
            {
                if (l == null) continue;

                if (isNight)
                {
                    if (!l.enabled) l.enabled = true;
                    // Recovers a light whose intensity was zeroed elsewhere, using the raw
                    // NightIntensity without normalization.
                    if (l.intensity <= 0f) l.intensity = NightIntensity;

                    // toggle light and reassert discrete properties
                    l.enabled = false;
                    l.enabled = true;
                    l.range = 5f;
                    l.renderMode = LightRenderMode.ForcePixel;
                }
                else
                {
                    l.intensity = 0f;
                    l.enabled = false;
                }
            }

            foreach (Material m in materials)
            {
                if (m == null) continue;

                if (isNight)
                {
                    if (!m.IsKeywordEnabled("_EMISSION")) m.EnableKeyword("_EMISSION");
                    // _EmissionColor intentionally NOT reset per-frame; set from ApplyState only.
                }
                else
                {
                    // Blacked out every daytime frame. At night ApplyState alone restores the
                    // emission colour.
                    m.SetColor("_EmissionColor", Color.black);
                }
            }
        }

        /// <summary>
        /// Sets light colour and intensity and writes the emission colour. Lights get the raw
        /// intensity; only emission uses the luminance-adjusted value.
        /// </summary>
        private void ApplyState(float intensity)
        {
            // Brightness normalization: scale intensity inversely by color luminance
            // so bright/white colors don't over-blow while dark colors don't look dead.
            float adjustedIntensity = intensity;
            if (NormalizePerceivedBrightness && intensity > 0f)
            {
                float colorLuminance = ComputeLuminanceLinear(NightColor);
                // A black or near-black colour skips the adjustment instead of dividing by almost
                // zero.
                if (colorLuminance > 0.0001f && referenceLuminance > 0.0001f)
                {
                    // Example: white has luminance 1.0 and the reference is about 0.45, so the
                    // ratio is about 0.45, clamped up to 0.5.
                    float ratio = referenceLuminance / colorLuminance;
                    // Clamp so we never go crazy dim or crazy bright
                    ratio = Mathf.Clamp(ratio, 0.5f, 2.0f);
                    adjustedIntensity = intensity * ratio;
                }
            }

            foreach (Light l in lights)
            {
                if (l == null) continue;
                l.color = NightColor;
                l.intensity = intensity;                    // raw intensity; Unity applies its own inverse-square/linear curve.
            }

            foreach (Material m in materials)
            {
                if (m == null) continue;
                m.EnableKeyword("_EMISSION");
                m.SetColor("_EmissionColor", NightColor * adjustedIntensity * NightEmissionMultiplier);
            }
        }

        /// <summary>
        /// Standard relative luminance (sRGB -> linear -> perceived brightness).
        /// Used to normalize brightness across colors.
        /// </summary>
        private static float ComputeLuminanceLinear(Color c)
        {
            Color lin = c.linear;
            return 0.2126f * lin.r + 0.7152f * lin.g + 0.0722f * lin.b;
        }

        /// <summary>
        /// Does nothing if the prefab already has a controller, so calling it twice never
        /// overwrites the first settings.
        /// </summary>
        public static void AttachTo(GameObject prefab, List<string> bulbNames, Color nightColor, float intensity = 2.5f, float emissionMultiplier = 3f)
        {
            if (prefab.GetComponent<BannerLampController>() != null) return;

            var controller = prefab.AddComponent<BannerLampController>();
            controller.BulbObjectNames = bulbNames;
            controller.NightColor = nightColor;
            controller.NightIntensity = intensity;
            controller.NightEmissionMultiplier = emissionMultiplier;
        }
    }
}
