using System;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;

namespace WelbeLix.Example
{
    public static class Program
    {
        public static void Main()
        {
            Host.Start();

            Console.WriteLine("Hammer tab: " + string.Join(", ", PieceManager.Instance.Categories));
            foreach (RelicRegistration reg in RelicRegistrar.AllRegistrations)
            {
                CustomPiece piece = PieceManager.Instance.GetPiece(reg.PrefabName);
                if (piece == null) { Console.WriteLine(reg.PrefabName + " | not registered"); continue; }
                string costs = piece.Config.Requirements.Length == 0 ? "free" : string.Join(", ", piece.Config.Requirements);
                string station = piece.Config.CraftingStation == "" ? "none" : piece.Config.CraftingStation;
                Console.WriteLine($"{reg.PrefabName} | {piece.Piece.m_name} | {costs} | station {station} | visible {piece.Config.Enabled} | comfort {piece.Piece.m_comfort} | {piece.Config.PieceTable}/{piece.Config.Category}");
            }

            Console.WriteLine();
            GameObject banner = Host.Place("Syrino_Banner", Vector3.zero);
            GameObject bulb = Host.Child(banner, "Bolb_Syrino_Banner");
            Host.Frame(true, 0.1f);
            PrintBulb("Syrino_Banner at night", bulb);
            Host.Frame(false, 0.1f);
            PrintBulb("Syrino_Banner by day", bulb);

            var player = new GameObject("Player");
            Humanoid humanoid = player.AddComponent<Humanoid>();
            Collider body = player.AddComponent<Collider>();
            player.transform.position = new Vector3(0.5f, 0f, 0f);
            banner.SendMessage("OnTriggerStay", body);
            Cloth cloth = banner.GetComponentInChildren<Cloth>(true);
            PrintCloth("Character 0.5 m beside the banner", cloth);
            Host.Frame(false, 0.3f);
            PrintCloth("0.3 s later", cloth);

            Console.WriteLine();
            GameObject lamp = Host.Place("Biome_Gate_Lamp", new Vector3(5f, 0f, 0f));
            GameObject lampBulb = Host.Child(lamp, "Bolb_Biome_1");
            Interactable press = lampBulb.GetComponent<Interactable>();
            Console.WriteLine("Lamp network controller: " + (lamp.GetComponent<LampNetworkController>() != null));
            Console.WriteLine("Lamp bulb hover text: " + (lampBulb.GetComponent<Hoverable>()?.GetHoverText().Replace("\n", " / ") ?? "(none)"));
            for (int count = 1; count <= 2; count++)
            {
                bool handled = press?.Interact(humanoid, false, false) ?? false;
                Console.WriteLine($"Press E #{count}: handled {handled}, light {lampBulb.GetComponent<Light>().color}, ZDO: {lamp.GetComponent<ZNetView>().GetZDO()}");
            }

            GameObject otherView = Host.PlaceAsClient(2, lamp.GetComponent<ZNetView>().GetZDO(), "Biome_Gate_Lamp", new Vector3(5f, 0f, 0f));
            Light otherLight = Host.Child(otherView, "Bolb_Biome_1").GetComponent<Light>();
            Console.WriteLine("Second client's view of the lamp: light " + otherLight.color);
            press?.Interact(humanoid, false, false);
            Console.WriteLine($"Press E #3 on the first client: first {lampBulb.GetComponent<Light>().color}, second {otherLight.color}");
            Host.Frame(false, 0.2f);
            Console.WriteLine("0.2 s later, the second client's view: light " + otherLight.color);
        }

        private static void PrintBulb(string when, GameObject bulb)
        {
            Light light = bulb.GetComponent<Light>();
            Color emission = bulb.GetComponent<Renderer>().material.GetColor("_EmissionColor");
            Console.WriteLine($"{when}: light enabled {light.enabled}, colour {light.color}, intensity {light.intensity}; emission {emission}");
        }

        private static void PrintCloth(string when, Cloth cloth) =>
            Console.WriteLine($"{when}: cloth acceleration {cloth.externalAcceleration}, bending {cloth.bendingStiffness}, stretching {cloth.stretchingStiffness}");
    }
}
