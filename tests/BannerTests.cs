/*
 * Drives banner prefabs through the example host and checks their lamps and cloth. A test places a
 * prefab with Host.Place, reads the light and material on its Bolb_ child, and advances time with
 * Host.Frame, whose first argument is true in the frames where the bulb is expected lit. The light
 * figures come from the [BannerLights] lines that Game.Start writes. Cloth tests call
 * OnTriggerStay through SendMessage and read the Cloth back after each push and frame.
 */
using UnityEngine;
using WelbeLix.Example;
using Xunit;

namespace WelbeLix.Tests
{
    public class BannerTests
    {
        /// <summary>
        /// Game.Start starts the plug-in only on its first call, so every test instance sees the
        /// same configured plug-in.
        /// </summary>
        public BannerTests() { Game.Start(); }

        private static (Light, Material) Bulb(string prefab, string bulbName)
        {
            GameObject bulb = Host.Child(Host.Place(prefab, Vector3.zero), bulbName);
            return (bulb.GetComponent<Light>(), bulb.GetComponent<Renderer>().material);
        }

        /// <summary>
        /// Only r, g and b are compared, to three decimals. Emission values are float products, and
        /// Color * float also scales alpha, so a scaled expected colour would carry alpha 14.4
        /// instead of 1.
        /// </summary>
        private static void AssertColor(Color expected, Color actual)
        {
            Assert.Equal(expected.r, actual.r, 3);
            Assert.Equal(expected.g, actual.g, 3);
            Assert.Equal(expected.b, actual.b, 3);
        }

        /// <summary>
        /// The Humanoid component is what makes a body a character; without it the banner ignores
        /// the collider.
        /// </summary>
        private static Collider Body(Vector3 position, bool character)
        {
            var body = new GameObject("Body");
            if (character) body.AddComponent<Humanoid>();
            body.transform.position = position;
            return body.AddComponent<Collider>();
        }

        private static (float, float, float, float, float) State(Cloth cloth) =>
            (cloth.externalAcceleration.x, cloth.externalAcceleration.y, cloth.externalAcceleration.z, cloth.bendingStiffness, cloth.stretchingStiffness);

        [Fact]
        public void LitBannerShinesInItsConfiguredColourAtNightAndGoesDarkByDay()
        {
            (Light light, Material material) = Bulb("Frostwood_Banner", "Bolb_Frostwood_Banner");

            Host.Frame(true, 0.1f);
            Assert.True(light.enabled);
            Assert.Equal(new Color(1f, 0f, 0f), light.color);
            Assert.Equal(3f, light.intensity);
            // Red is far darker than the reference colour, so its boost is clamped at 2: 3 x 2 x 2.
            AssertColor(new Color(12f, 0f, 0f), material.GetColor("_EmissionColor"));

            Host.Frame(false, 0.1f);
            Assert.False(light.enabled);
            Assert.Equal(0f, light.intensity);
            Assert.Equal(Color.black, material.GetColor("_EmissionColor"));
        }

        [Fact]
        public void EmissionIsNormalisedByTheColoursLuminance()
        {
            (Light light, Material material) = Bulb("Darkwood_Banner", "Bolb_Darkwood_Banner");
            // Darkwood_Banner has no [BannerLights] line in the test config, so these are the
            // figures it gets without one.
            Host.Frame(true, 0.1f);

            // 76,255,140 is brighter than the reference colour: 1.6 x 1.8 scaled by 0.6347.
            Assert.Equal(1.6f, light.intensity);
            AssertColor(new Color(0.5448f, 1.8280f, 1.0036f), material.GetColor("_EmissionColor"));
        }

        [Fact]
        public void BannerLightValueThatDoesNotParseKeepsItsDefaults()
        {
            (Light partly, Material partlyMaterial) = Bulb("Redwood_Banner", "Bolb_Redwood_Banner");
            (Light wrongShape, _) = Bulb("Acacia_Banner", "Bolb_Acacia_Banner");
            Host.Frame(true, 0.1f);

            // "abc | 4 | x": the colour and emission keep their defaults, the intensity is read.
            Assert.Equal(new Color(1f, 0.165f, 0f), partly.color);
            Assert.Equal(4f, partly.intensity);
            // 4 x 2 x 1.8 is the intensity that was read, the boost clamped at 2, and the default
            // emission value.
            AssertColor(new Color(1f, 0.165f, 0f) * (4f * 2f * 1.8f), partlyMaterial.GetColor("_EmissionColor"));
            // "1,2 | 9" has not three parts: every default is kept.
            Assert.Equal(new Color(1f, 0.62f, 0.1f), wrongShape.color);
            Assert.Equal(1.6f, wrongShape.intensity);
        }

        [Fact]
        public void CharacterPushesTheClothAwayAndItIsResetAfterTheLastPush()
        {
            GameObject banner = Host.Place("Sakura_Banner", new Vector3(10f, 0f, 0f));
            Cloth cloth = banner.GetComponentInChildren<Cloth>(true);
            // The character stands 0.5 on +z from the banner, so the push points the other way,
            // (0, 0, -15), while bending and stretching stiffness drop to 0.1 and 0.3.
            Collider character = Body(new Vector3(10f, 0f, 0.5f), true);
            Host.Frame(false, 0.1f);

            banner.SendMessage("OnTriggerStay", character);
            Assert.Equal((0f, 0f, -15f, 0.1f, 0.3f), State(cloth));

            // Clock: first push at 0.1 s and second push at 0.3 s; the cloth is still pushed at
            // 0.4 s and back at rest (no acceleration, stiffness 0.4 and 0.6) by 0.6 s.
            Host.Frame(false, 0.2f);
            banner.SendMessage("OnTriggerStay", character);
            Host.Frame(false, 0.1f);
            Assert.Equal((0f, 0f, -15f, 0.1f, 0.3f), State(cloth));

            Host.Frame(false, 0.2f);
            Assert.Equal((0f, 0f, 0f, 0.4f, 0.6f), State(cloth));
        }

        [Fact]
        public void OnlyACharacterPushesAndAtMostOnceIn50Milliseconds()
        {
            GameObject banner = Host.Place("Rome_Banner", new Vector3(20f, 0f, 0f));
            Cloth cloth = banner.GetComponentInChildren<Cloth>(true);
            Host.Frame(false, 0.1f);

            banner.SendMessage("OnTriggerStay", Body(new Vector3(20.5f, 0f, 0f), false));
            Assert.Equal((0f, 0f, 0f), (cloth.externalAcceleration.x, cloth.externalAcceleration.y, cloth.externalAcceleration.z));

            banner.SendMessage("OnTriggerStay", Body(new Vector3(20.5f, 0f, 0f), true));
            // This push comes at the same instant as the one before it, from the opposite side,
            // and is dropped, so the acceleration stays at -15 on x, set by the body at 20.5.
            banner.SendMessage("OnTriggerStay", Body(new Vector3(19f, 0f, 0f), true));
            Assert.Equal((-15f, 0f, 0f), (cloth.externalAcceleration.x, cloth.externalAcceleration.y, cloth.externalAcceleration.z));
        }
    }
}
