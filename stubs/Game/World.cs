// Stand-in for the host game (not the game): pieces, characters, the day/night cycle and the
// interaction interfaces, with only the members WelbeLix and its host call.
using UnityEngine;

public class Piece : MonoBehaviour
{
    public class Requirement { }

    public string m_name = "";
    public string m_description = "";
    public bool m_groundOnly;
    public int m_comfort;
    public Sprite m_icon;
    public Requirement[] m_resources = new Requirement[0];
    public CraftingStation m_craftingStation;
    public EffectList m_placeEffect = new EffectList();
}

public class CraftingStation : MonoBehaviour { }

public class WearNTear : MonoBehaviour
{
    public float m_health = 100f;
    public bool m_noRoofWear;
    public EffectList m_destroyedEffect = new EffectList();
}

public class EffectList
{
    public class EffectData
    {
        public GameObject m_prefab;
        public bool m_enabled = true;
    }

    public EffectData[] m_effectPrefabs = new EffectData[0];
}

public class Character : MonoBehaviour { }

public class Humanoid : Character { }

public class ItemDrop : MonoBehaviour
{
    public class ItemData { }
}

public interface Hoverable
{
    string GetHoverText();
}

public interface Interactable
{
    bool Interact(Humanoid user, bool hold, bool alt);
}

public class EnvMan : MonoBehaviour
{
    public static EnvMan instance;

    /// <summary>The time of day the host sets: 0 and 1 are midnight, 0.5 is noon.</summary>
    public float m_dayFraction = 0.5f;

    private void Awake() { instance = this; }

    public static bool IsNight() => instance != null && (instance.m_dayFraction < 0.25f || instance.m_dayFraction > 0.75f);
}
