using UnityEngine;

namespace WelbeLix
{
    /// <summary>
    /// MonoBehaviour attached to a child bulb of the World Gate Lamp.
    /// Player hovers over the lamp + presses E to cycle through colors.
    /// </summary>
    public class LampColorCycler : MonoBehaviour, Hoverable, Interactable
    {
        private Piece m_piece;
        private LampNetworkController m_controller;

        private void Awake()
        {
            m_piece = GetComponentInParent<Piece>();
            // Looked up once in Awake, so the controller must already be on a parent before this
            // component wakes.
            m_controller = GetComponentInParent<LampNetworkController>();
        }

        public string GetHoverText()
        {
            string pieceName = m_piece != null ? m_piece.m_name : "Lamp";
            return $"{pieceName}\n[<color=yellow><b>E</b></color>] Change Light Color";
        }

        public string GetHoverName()
        {
            return m_piece != null ? m_piece.m_name : "Lamp";
        }

        public float GetHoverOffset() { return 0f; }

        public bool Interact(Humanoid user, bool hold, bool alt)
        {
            // Holding the key does not repeat the action; only a single press cycles the colour.
            if (hold) return false;
            // With no controller the press is reported as unhandled.
            if (m_controller == null) return false;

            return m_controller.CycleToNextColor();
        }

        public bool UseItem(Humanoid user, ItemDrop.ItemData item)
        {
            return false;
        }
    }
}
