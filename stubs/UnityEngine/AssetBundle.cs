// Stand-in for the Unity engine (not the engine): an asset bundle read from the plain-text
// placeholder format of src/Assets/regions. After the header line, "GameObject <name>" starts a
// prefab, an indented "<child> <Component> ..." adds a child with blank engine components to it, and
// "Sprite <name>" adds a blank icon; "#" starts a comment line. Bytes in any other form give null, as a bundle that won't load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public sealed class AssetBundle
    {
        private const string Header = "PlaceholderAssetBundle 1";
        private readonly List<Object> assets = new List<Object>();

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            string[] lines = Encoding.UTF8.GetString(binary).Replace("\r", "").Split('\n', StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0 || lines[0] != Header) return null;

            var bundle = new AssetBundle();
            GameObject prefab = null;
            foreach (string line in lines.Skip(1))
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (line.StartsWith("#")) continue;
                if (line.StartsWith(" ") && prefab != null)
                {
                    var child = new GameObject(words[0], false);
                    child.transform.SetParent(prefab.transform);
                    foreach (string componentName in words.Skip(1))
                    {
                        Type type = typeof(Component).Assembly.GetType("UnityEngine." + componentName);
                        if (type == null || !typeof(Component).IsAssignableFrom(type)) return null;
                        child.Attach((Component)Activator.CreateInstance(type));
                    }
                }
                else if (words.Length == 2 && words[0] == "GameObject") bundle.assets.Add(prefab = new GameObject(words[1], false));
                else if (words.Length == 2 && words[0] == "Sprite") bundle.assets.Add(new Sprite { name = words[1] });
                else return null;
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object => assets.OfType<T>().FirstOrDefault(a => a.name == name);
    }
}
