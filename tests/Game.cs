using System;
using System.IO;
using WelbeLix.Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelbeLix.Tests
{
    /// <summary>
    /// The tests share one process, so the plug-in starts once, as the example starts it, after the
    /// config file the tests rely on is written.
    /// </summary>
    internal static class Game
    {
        public const string ConfigPath = "BepInEx/config/Syrino.BiomeBanners.cfg";

        private const string Config = @"
[UI]
CustomHammerTab = Test Tab

[BannerLights]
Frostwood_Banner = 255,0,0 | 3 | 2
Redwood_Banner = abc | 4 | x
Acacia_Banner = 1,2 | 9

[Pieces - Darkwood_Banner]
CraftingCosts = Stone:2, Flint:1
Visible = false
Comfort = 3
CraftingStation = None

[Pieces - Deadwood_Banner]
CraftingCosts = Wood:x
Comfort = -5
CraftingStation = Disabled

[Pieces - Whitewood_Banner]
CraftingCosts =
CraftingStation =  forge 

[Pieces - Redwood_Banner]
CraftingCosts = a:b:3, Wood:5,

[Pieces - Grimgrove_Banner]
CraftingCosts = Wood:2, Stone
";

        private static string log;

        /// <summary>Starts the plug-in on first use and returns what it logged while starting.</summary>
        public static string Start()
        {
            if (log != null) return log;
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
            File.WriteAllText(ConfigPath, Config);
            TextWriter console = Console.Out;
            var captured = new StringWriter();
            Console.SetOut(captured);
            try { Host.Start(); }
            finally { Console.SetOut(console); }
            return log = captured.ToString();
        }
    }
}
