// Working replacement for the Jotunn mod library (not Jotunn itself), written from its callers
// here: the piece and requirement configs, the piece manager that keeps the hammer's tabs and
// pieces, and the prefab manager, which raises OnPrefabsRegistered each time the game's ZNetScene
// wakes (a Harmony postfix on ZNetScene.Awake) and finds the prefabs of the added pieces.
using System;
using System.Collections.Generic;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }

    public static class Logger
    {
        public static void LogWarning(object data) => Console.WriteLine($"[Warning:Jotunn] {data}");
    }
}

namespace Jotunn.Configs
{
    public class RequirementConfig
    {
        public RequirementConfig(string item, int amount, int amountPerLevel, bool recover)
        {
            Item = item;
            Amount = amount;
            AmountPerLevel = amountPerLevel;
            Recover = recover;
        }

        public string Item { get; }
        public int Amount { get; }
        public int AmountPerLevel { get; }
        public bool Recover { get; }

        public override string ToString() => Item + ":" + Amount;
    }

    public class PieceConfig
    {
        public string PieceTable { get; set; } = "";
        public string Category { get; set; } = "";
        public string CraftingStation { get; set; } = "";
        public RequirementConfig[] Requirements { get; set; } = new RequirementConfig[0];
        public bool Enabled { get; set; } = true;
    }
}

namespace Jotunn.Entities
{
    public class CustomPiece
    {
        /// <summary>The stand-in's prefabs hold no mock references, so fixReference has nothing to do.</summary>
        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            Piece = piecePrefab.GetComponent<Piece>();
            Config = pieceConfig;
        }

        public GameObject PiecePrefab { get; }
        public Piece Piece { get; }
        public PieceConfig Config { get; }
    }
}

namespace Jotunn.Managers
{
    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        private readonly List<string> categories = new List<string>();
        private readonly Dictionary<string, CustomPiece> pieces = new Dictionary<string, CustomPiece>();

        public IReadOnlyList<string> Categories => categories;

        public void AddPieceCategory(string name)
        {
            if (!categories.Contains(name)) categories.Add(name);
        }

        /// <summary>Keeps the piece under its prefab name and makes the prefab known to PrefabManager.</summary>
        public bool AddPiece(CustomPiece customPiece)
        {
            string name = customPiece.PiecePrefab.name;
            if (pieces.ContainsKey(name)) return false;
            pieces[name] = customPiece;
            PrefabManager.Instance.Add(customPiece.PiecePrefab);
            return true;
        }

        public CustomPiece GetPiece(string pieceName) => pieces.TryGetValue(pieceName, out CustomPiece piece) ? piece : null;
    }

    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public static event Action OnPrefabsRegistered;

        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        static PrefabManager()
        {
            new Harmony(Main.ModGuid).Patch(AccessTools.Method(typeof(ZNetScene), "Awake"),
                postfix: new HarmonyMethod(typeof(PrefabManager), nameof(RaisePrefabsRegistered)));
        }

        private static void RaisePrefabsRegistered() => OnPrefabsRegistered?.Invoke();

        internal void Add(GameObject prefab) => prefabs[prefab.name] = prefab;

        public GameObject GetPrefab(string name) => prefabs.TryGetValue(name, out GameObject prefab) ? prefab : null;
    }
}
