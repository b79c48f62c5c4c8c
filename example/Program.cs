using System;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;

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
                string costs = piece.Config.Requirements.Length == 0 ? "free" : string.Join(", ", piece.Config.Requirements.Select(r => r.ToString()));
                string station = piece.Config.CraftingStation == "" ? "none" : piece.Config.CraftingStation;
                Console.WriteLine($"{reg.PrefabName} | {piece.Piece.m_name} | {costs} | station {station} | visible {piece.Config.Enabled} | comfort {piece.Piece.m_comfort} | {piece.Config.PieceTable}/{piece.Config.Category}");
            }
        }
    }
}
