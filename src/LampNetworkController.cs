/*
 * Keeps a placed lamp's lights and emissive materials in the color saved on its networked object,
 * and lets a player step that color to the next palette entry. Awake gathers the lights and
 * renderer materials under children whose names start with the biome prefix, registers the color
 * RPC and starts a 0.2 second poll. CycleToNextColor paints locally and sends the RPC; only the
 * owner's handler writes the ZDO, and each instance's SyncFromZDO repaints when the stored color
 * differs from the last one applied.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WelbeLix
{
    /// <summary>
    /// World Gate Lamp controller. It cycles the authored biome lights
    /// through the registered palette colors. The selected palette
    /// color is stored in the placed piece ZDO, so multiplayer clients see and
    /// use the same custom color.
    /// </summary>
    public class LampNetworkController : MonoBehaviour
    {
        private const string HasColorKey = "RWB_WorldGateLamp_HasColor";
        private const string ColorKey = "RWB_WorldGateLamp_Color";
        private const string SetColorRpc = "RWB_WorldGateLamp_SetColor";

        private ZNetView m_nview;
        private readonly List<Light> lights = new List<Light>();
        private readonly List<Material> materials = new List<Material>();
        private List<Color> colors;
        private Color lastAppliedColor;
        private bool hasAppliedColor;
        /// <summary>
        /// Stays 0 until a saved color is found, so the first cycle on an unsaved lamp picks
        /// colors[1], or colors[0] when the palette has a single entry.
        /// </summary>
        private int currentIndex;

        private void Awake()
        {
            m_nview = GetComponent<ZNetView>();
            colors = BannerLightRegistry.GetAllColors();

            foreach (Transform child in GetComponentsInChildren<Transform>(true))
            {
                if (!child.name.StartsWith("Bolb_Biome_"))
                {
                    continue;
                }

                foreach (Light childLight in child.GetComponentsInChildren<Light>(true))
                {
                    if (childLight != null) lights.Add(childLight);
                }

                Renderer renderer = child.GetComponent<Renderer>();
                if (renderer != null && renderer.material != null)
                {
                    // Reading renderer.material gives a per-renderer material instance, which
                    // OnDestroy destroys.
                    materials.Add(renderer.material);
                }
            }

            // Without a valid network view nothing is registered or polled, so the lamp keeps its
            // authored colors until CycleToNextColor paints locally.
            if (m_nview != null && m_nview.IsValid())
            {
                m_nview.Register<Vector3>(SetColorRpc, RPC_SetColor);
                SyncFromZDO();
                InvokeRepeating(nameof(SyncFromZDO), 0.2f, 0.2f);
            }
        }

        private void OnDestroy()
        {
            CancelInvoke(nameof(SyncFromZDO));
            foreach (Material mat in materials)
            {
                if (mat != null) Destroy(mat);
            }
        }

        public bool CycleToNextColor()
        {
            if (colors == null || colors.Count == 0) return false;

            // The saved color is matched back to a palette index so each client steps from what
            // everyone sees, not its own last index; e.g. saved red in [white, red, blue] gives
            // index 1, then the step below picks blue.
            if (TryGetSavedColor(out Color savedColor))
            {
                currentIndex = FindClosestColorIndex(savedColor);
            }

            currentIndex++;
            if (currentIndex >= colors.Count) currentIndex = 0;

            Color next = colors[currentIndex];
            ApplyColor(next);

            if (m_nview != null && m_nview.IsValid())
            {
                Vector3 rgb = new Vector3(next.r, next.g, next.b);
                m_nview.InvokeRPC(SetColorRpc, rgb);
            }

            return true;
        }

        private void RPC_SetColor(long sender, Vector3 rgb)
        {
            // Only the owner persists the color; other instances ignore the call and pick up the
            // change through the SyncFromZDO poll. Channels are clamped to 0..1 because any client
            // can send any vector.
            if (m_nview == null || !m_nview.IsValid() || !m_nview.IsOwner()) return;

            Color color = new Color(Mathf.Clamp01(rgb.x), Mathf.Clamp01(rgb.y), Mathf.Clamp01(rgb.z));
            ZDO zdo = m_nview.GetZDO();
            if (zdo == null) return;

            zdo.Set(ColorKey, new Vector3(color.r, color.g, color.b));
            zdo.Set(HasColorKey, true);
            ApplyColor(color);
        }

        private void SyncFromZDO()
        {
            if (!TryGetSavedColor(out Color color)) return;
            // The tolerance check keeps the 0.2 second poll from reassigning lights and materials
            // every tick.
            if (!hasAppliedColor || !ApproximatelySameColor(lastAppliedColor, color)) ApplyColor(color);
        }

        private bool TryGetSavedColor(out Color color)
        {
            color = Color.white;
            if (m_nview == null || !m_nview.IsValid()) return false;

            ZDO zdo = m_nview.GetZDO();
            if (zdo == null || !zdo.GetBool(HasColorKey)) return false;

            Vector3 saved = zdo.GetVec3(ColorKey, Vector3.one);
            color = new Color(Mathf.Clamp01(saved.x), Mathf.Clamp01(saved.y), Mathf.Clamp01(saved.z));
            return true;
        }

        private void ApplyColor(Color color)
        {
            lastAppliedColor = color;
            hasAppliedColor = true;

            foreach (Light light in lights)
            {
                if (light == null) continue;
                light.color = color;
                light.intensity = 2.5f;
                light.enabled = true;
            }

            foreach (Material mat in materials)
            {
                if (mat == null) continue;
                mat.EnableKeyword("_EMISSION");
                // Emission uses the color scaled by 3, e.g. red (1,0,0) becomes (3,0,0); the
                // keyword is enabled so the material renders emission.
                mat.SetColor("_EmissionColor", color * 3.0f);
            }
        }

        private int FindClosestColorIndex(Color color)
        {
            int best = 0;
            float bestDist = float.MaxValue;

            for (int i = 0; i < colors.Count; i++)
            {
                Color c = colors[i];
                float dr = c.r - color.r;
                float dg = c.g - color.g;
                float db = c.b - color.b;
                float dist = dr * dr + dg * dg + db * db;
                // Squared RGB distance with a strict less-than, so ties keep the earliest index;
                // an empty palette would return 0, which CycleToNextColor never reaches because it
                // returns first.
                if (dist < bestDist)
                {
                    bestDist = dist;
                    best = i;
                }
            }

            return best;
        }

        private static bool ApproximatelySameColor(Color a, Color b)
        {
            return Mathf.Abs(a.r - b.r) < 0.0001f && Mathf.Abs(a.g - b.g) < 0.0001f && Mathf.Abs(a.b - b.b) < 0.0001f;
        }
    }
}
