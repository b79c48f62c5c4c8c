// Stand-in for the Unity engine (not the engine): lights, renderers and materials, cloth, colliders,
// sprites and the console, with only the members WelbeLix and its host call. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LightType { Spot, Directional, Point }
    public enum LightShadows { None, Hard, Soft }
    public enum LightRenderMode { Auto, ForcePixel, ForceVertex }
    [Flags] public enum MaterialGlobalIlluminationFlags { None = 0, RealtimeEmissive = 1, BakedEmissive = 2 }

    public sealed class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public LightShadows shadows;
        public LightRenderMode renderMode;
        public float range = 10f;
        public float intensity = 1f;
        public Color color = Color.white;
    }

    public sealed class Material : Object
    {
        private readonly Dictionary<string, object> properties;
        private readonly HashSet<string> keywords;

        public Material() : this(new Dictionary<string, object>(), new HashSet<string>()) { }
        public Material(Material source) : this(new Dictionary<string, object>(source.properties), new HashSet<string>(source.keywords)) { globalIlluminationFlags = source.globalIlluminationFlags; }

        private Material(Dictionary<string, object> properties, HashSet<string> keywords)
        {
            this.properties = properties;
            this.keywords = keywords;
        }

        public MaterialGlobalIlluminationFlags globalIlluminationFlags { get; set; }

        public bool HasProperty(string name) => properties.ContainsKey(name);
        public void SetFloat(string name, float value) => properties[name] = value;
        public void SetColor(string name, Color value) => properties[name] = value;
        public Color GetColor(string name) => properties.TryGetValue(name, out object value) ? (Color)value : Color.black;
        public void EnableKeyword(string keyword) => keywords.Add(keyword);
        public bool IsKeywordEnabled(string keyword) => keywords.Contains(keyword);
    }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
        private bool ownsMaterial;

        /// <summary>Gives this renderer its own copy of the shared material on first use.</summary>
        public Material material
        {
            get
            {
                if (!ownsMaterial && sharedMaterial != null)
                {
                    sharedMaterial = new Material(sharedMaterial);
                    ownsMaterial = true;
                }
                return sharedMaterial;
            }
        }
    }

    public sealed class Cloth : Component
    {
        public Vector3 externalAcceleration;
        public float bendingStiffness;
        public float stretchingStiffness;
    }

    public class Collider : Component { }

    public sealed class Sprite : Object { }

    public static class Debug
    {
        public static void LogError(object message) => Console.WriteLine("[Error  : Unity Log] " + message);
    }
}
