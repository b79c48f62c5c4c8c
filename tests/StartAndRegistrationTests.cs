/*
 * Checks what starting the plug-in left behind: the config file and the log from Game.Start, and
 * the pieces, prefabs and hammer tab registered with Jotunn's PieceManager and PrefabManager.
 * Expected values follow the sections Game writes: [Pieces - X] entries for Darkwood, Deadwood,
 * Whitewood, Redwood and Grimgrove, and none for Syrino_Banner, which therefore shows the
 * defaults.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace WelbeLix.Tests
{
    public class StartAndRegistrationTests
    {
        private const string DefaultBannerCosts = "Wood:5, LeatherScraps:3, DeerHide:1, RWc_Deer:5";
        /// <summary>
        /// Game.Start runs the plug-in only on its first call and returns the same captured console
        /// output to every later test.
        /// </summary>
        private readonly string log = Game.Start();

        private static CustomPiece Piece(string prefab) => PieceManager.Instance.GetPiece(prefab);
        /// <summary>
        /// Single throws unless exactly one registration has that prefab name.
        /// </summary>
        private static RelicRegistration Registration(string prefab) => RelicRegistrar.AllRegistrations.Single(r => r.PrefabName == prefab);
        /// <summary>
        /// Requirements are rendered as Item:Amount joined by ", ", the config's own syntax, so
        /// results compare directly with config strings.
        /// </summary>
        private static string Costs(RequirementConfig[] requirements) => string.Join(", ", requirements.Select(r => r.Item + ":" + r.Amount));
        private static string[] Effects(EffectList effects) => effects.m_effectPrefabs.Select(e => e.m_prefab.name).ToArray();

        [Fact]
        public void StartWritesEveryEntryToTheConfigFileAndTakesTheTabFromIt()
        {
            string file = File.ReadAllText(Game.ConfigPath);

            Assert.Contains("CustomHammerTab = Test Tab", file);
            // Counting the default-value comments shows that 76 light entries were written, though
            // the test config held only three.
            Assert.Equal(76, Regex.Matches(file, @"^# Default value: \d+,\d+,\d+ \| ", RegexOptions.Multiline).Count);
            // An entry missing from the test config is written with its default, while
            // Frostwood_Banner keeps the value Game wrote.
            Assert.Contains("Syrino_Banner = 199,173,224 | 1.8 | 1.6", file);
            Assert.Contains("Frostwood_Banner = 255,0,0 | 3 | 2", file);
            Assert.Equal(118, Regex.Matches(file, @"^\[Pieces - \w+\]", RegexOptions.Multiline).Count);
            Assert.Contains("[World Gate Lamp]", file);
            Assert.Contains("EnableColorInteraction = true", file);
            // The only category comes from CustomHammerTab in the file.
            Assert.Equal(new[] { "Test Tab" }, PieceManager.Instance.Categories);
            Assert.Contains("Registration complete. Hammer tab: 'Test Tab'.", log);
        }

        [Fact]
        public void EveryPieceIsSetUpAndAddedToTheHammerTab()
        {
            foreach (RelicRegistration reg in RelicRegistrar.AllRegistrations)
            {
                CustomPiece piece = Piece(reg.PrefabName);
                GameObject prefab = PrefabManager.Instance.GetPrefab(reg.PrefabName);
                Assert.Same(prefab, piece.PiecePrefab);
                Assert.Equal(("Hammer", "Test Tab"), (piece.Config.PieceTable, piece.Config.Category));
                Assert.True(prefab.GetComponent<ZNetView>().m_persistent);
                Assert.NotNull(prefab.GetComponent<ZSyncTransform>());
                Assert.Equal((reg.DisplayName, reg.Description), (piece.Piece.m_name, piece.Piece.m_description));
                Assert.Equal(reg.PrefabName, piece.Piece.m_icon.name);
                Assert.Equal(1000f, prefab.GetComponent<WearNTear>().m_health);
            }

            GameObject banner = PrefabManager.Instance.GetPrefab("Syrino_Banner");
            Assert.Equal(new[] { "sfx_build_hammer_wood", "vfx_Place_wood" }, Effects(banner.GetComponent<Piece>().m_placeEffect));
            Assert.Equal(new[] { "vfx_destroyed", "sfx_wood_break" }, Effects(banner.GetComponent<WearNTear>().m_destroyedEffect));
            Assert.NotNull(banner.GetComponent<BannerInteraction>());
            // The bulb name is Bolb_ followed by the prefab name, the same child the banner tests
            // light.
            Assert.Equal(new[] { "Bolb_Syrino_Banner" }, banner.GetComponent<BannerLampController>().BulbObjectNames);
        }

        [Fact]
        public void OnlyBannersSwayOnlyLitBannersGetALampAndGatesGetStoneEffects()
        {
            GameObject wallBanner = PrefabManager.Instance.GetPrefab("TheSyrino_Wall_Banner");
            Assert.NotNull(wallBanner.GetComponent<BannerInteraction>());
            Assert.Null(wallBanner.GetComponent<BannerLampController>());

            GameObject gate = PrefabManager.Instance.GetPrefab("Biome_Gate_1");
            Assert.Null(gate.GetComponent<BannerInteraction>());
            Assert.Equal(new[] { "sfx_build_hammer_stone", "vfx_Place_stone" }, Effects(gate.GetComponent<Piece>().m_placeEffect));
            Assert.Equal(new[] { "vfx_destroyed", "sfx_rock_destroyed" }, Effects(gate.GetComponent<WearNTear>().m_destroyedEffect));
        }

        [Fact]
        public void PieceConfigSetsCostsVisibilityComfortAndStation()
        {
            CustomPiece edited = Piece("Darkwood_Banner");
            Assert.Equal("Stone:2, Flint:1", Costs(edited.Config.Requirements));
            // Every parsed requirement is refundable and does not grow with level.
            Assert.All(edited.Config.Requirements, r => Assert.True(r.Recover && r.AmountPerLevel == 0));
            // Visible = false shows up as a disabled config. CraftingStation None gives an empty
            // station name and no station on the Piece.
            Assert.False(edited.Config.Enabled);
            Assert.Equal(3, edited.Piece.m_comfort);
            Assert.Equal("", edited.Config.CraftingStation);
            Assert.Null(edited.Piece.m_craftingStation);

            CustomPiece bad = Piece("Deadwood_Banner");
            Assert.Equal(DefaultBannerCosts, Costs(bad.Config.Requirements));
            Assert.Contains("Invalid CraftingCosts config for Deadwood_Banner", log);
            // Deadwood's bad cost string falls back to the default recipe and logs a line. Its
            // Comfort of -5 reads as 0, and Disabled clears the station as None does.
            Assert.Equal(0, PieceConfigRegistry.GetComfort(Registration("Deadwood_Banner")));
            Assert.Equal("", bad.Config.CraftingStation);

            CustomPiece untouched = Piece("Syrino_Banner");
            Assert.Equal(DefaultBannerCosts, Costs(untouched.Config.Requirements));
            Assert.True(untouched.Config.Enabled);
            // With no section, the piece keeps its default recipe, stays enabled and needs the
            // workbench.
            Assert.Equal("piece_workbench", untouched.Config.CraftingStation);
        }

        [Theory]
        [InlineData("Whitewood_Banner", "")] // empty means free
        [InlineData("Redwood_Banner", "a:b:3, Wood:5")] // split at the last colon; a stray comma is skipped
        [InlineData("Grimgrove_Banner", DefaultBannerCosts)] // one bad entry keeps the whole default recipe
        public void CraftingCostsRules(string prefab, string expected)
        {
            Assert.Equal(expected, Costs(Piece(prefab).Config.Requirements));
        }

        [Fact]
        public void FreePieceClearsItsResourcesAndAStationNameIsTrimmed()
        {
            CustomPiece piece = Piece("Whitewood_Banner");
            // Whitewood's CraftingCosts line is empty, and its station is written in the config
            // with spaces around forge.
            Assert.Empty(piece.Piece.m_resources);
            Assert.Equal("forge", piece.Config.CraftingStation);
        }
    }
}
