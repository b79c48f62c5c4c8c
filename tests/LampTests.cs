/*
 * Exercises the world gate lamp's colour cycling. Each accepted press on the Bolb_Biome_1 child
 * moves the lamp to the next colour of BannerLightRegistry.GetAllColors. It shows that colour on
 * the Bolb_Biome_2 light and stores it in the lamp's ZDO under ColorKey as a Vector3. Views made
 * with Host.PlaceAsClient share that ZDO, so they read the stored colour when created and after
 * later frames.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using WelbeLix.Example;
using Xunit;

namespace WelbeLix.Tests
{
    public class LampTests
    {
        private const string ColorKey = "RWB_WorldGateLamp_Color";
        private readonly Humanoid player = new GameObject("Player").AddComponent<Humanoid>();
        private readonly List<Color> palette;

        public LampTests()
        {
            Game.Start();
            palette = BannerLightRegistry.GetAllColors();
        }

        private static Interactable Bulb(GameObject lamp) => Host.Child(lamp, "Bolb_Biome_1").GetComponent<Interactable>();
        private static Color LightColor(GameObject lamp) => Host.Child(lamp, "Bolb_Biome_2").GetComponent<Light>().color;
        private static ZDO Zdo(GameObject lamp) => lamp.GetComponent<ZNetView>().GetZDO();

        private static Color Stored(GameObject lamp)
        {
            Vector3 rgb = Zdo(lamp).GetVec3(ColorKey, Vector3.zero);
            return new Color(rgb.x, rgb.y, rgb.z);
        }

        [Fact]
        public void PressingECyclesThePaletteAndEveryViewOfTheLampTakesItUp()
        {
            GameObject lamp = Host.Place("Biome_Gate_Lamp", Vector3.zero);
            Assert.Contains("Change Light Color", Host.Child(lamp, "Bolb_Biome_1").GetComponent<Hoverable>().GetHoverText());

            // The first press lands on palette[1]. A press with the second argument true returns
            // false and changes nothing.
            Assert.True(Bulb(lamp).Interact(player, false, false));
            Assert.Equal((palette[1], palette[1]), (LightColor(lamp), Stored(lamp)));
            Assert.False(Bulb(lamp).Interact(player, true, false));
            Assert.Equal((palette[1], palette[1]), (LightColor(lamp), Stored(lamp)));
            Bulb(lamp).Interact(player, false, false);

            GameObject otherView = Host.PlaceAsClient(2, Zdo(lamp), "Biome_Gate_Lamp", Vector3.zero);
            Assert.Equal(palette[2], LightColor(otherView));
            // The other view still shows palette[2] right after this press. It takes up palette[3]
            // only after a 0.2 s frame, so it catches up on a later frame rather than at once.
            Bulb(lamp).Interact(player, false, false);
            Assert.Equal(palette[2], LightColor(otherView));
            Host.Frame(false, 0.2f);
            Assert.Equal(palette[3], LightColor(otherView));
        }

        [Fact]
        public void PressOnAnotherClientsViewIsStoredByTheOwner()
        {
            GameObject lamp = Host.Place("Biome_Gate_Lamp", Vector3.zero);
            GameObject otherView = Host.PlaceAsClient(2, Zdo(lamp), "Biome_Gate_Lamp", Vector3.zero);

            // The press on the client's view returns true, and the colour shows up on the owner's
            // lamp and in the shared ZDO.
            Assert.True(Bulb(otherView).Interact(player, false, false));
            Assert.Equal((palette[1], palette[1]), (LightColor(lamp), Stored(lamp)));
        }

        [Fact]
        public void CyclingGoesOnFromThePaletteColourNearestTheStoredOne()
        {
            GameObject lamp = Host.Place("Biome_Gate_Lamp", Vector3.zero);
            // Red and green sit 0.01 below palette[4], so the press must match the nearest entry,
            // palette[4], and then step on to palette[5].
            Zdo(lamp).Set(ColorKey, new Vector3(palette[4].r - 0.01f, palette[4].g - 0.01f, palette[4].b));
            Zdo(lamp).Set("RWB_WorldGateLamp_HasColor", true);

            Bulb(lamp).Interact(player, false, false);
            Assert.Equal(palette[5], Stored(lamp));
        }

        [Fact]
        public void WithTheSwitchOffTheBulbsHaveNoInteractionButTheLampKeepsItsController()
        {
            // The plug-in has already started in this process with the shared config. Turning the
            // switch off therefore needs a fresh run of Example.dll in its own directory, with a
            // config that holds only that entry.
            string dir = Directory.CreateTempSubdirectory("welbelix").FullName;
            Directory.CreateDirectory(Path.Combine(dir, "BepInEx", "config"));
            File.WriteAllText(Path.Combine(dir, Game.ConfigPath), "[World Gate Lamp]\nEnableColorInteraction = false\n");
            // DOTNET_HOST_PATH, when set, names the dotnet host running the tests; otherwise
            // dotnet is looked up on the path.
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                WorkingDirectory = dir,
                RedirectStandardOutput = true
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));

            using Process example = Process.Start(start);
            // All output is read before WaitForExit, so a full output pipe cannot stall the child
            // while the test waits on it.
            string output = example.StandardOutput.ReadToEnd();
            example.WaitForExit();
            Directory.Delete(dir, true);

            Assert.Contains("Lamp network controller: True", output);
            Assert.Contains("Lamp bulb hover text: (none)", output);
            Assert.Contains("Press E #1: handled False", output);
        }
    }
}
