// Stand-in for Unity's Application, WWW and Resources, written for this project (not Unity's
// code): files come from Application.dataPath, prefabs from the text placeholders described in
// DESIGN.md ("Prefab placeholders").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Where Unity loads built assets, Resources.Load here reads files under Application.dataPath.
    /// A .png gives a Texture2D that holds only the width and height from its header. A .prefab
    /// text file gives a GameObject tree built line by line. Each path's result, null included, is
    /// cached on first load, so later changes to the files are not seen.
    /// </summary>
    public static class Application
    {
        public static string dataPath { get; set; }
    }

    // Reads a file:/// url at once; a missing file sets error.
    public class WWW
    {
        readonly string path;
        public string error { get; }

        public WWW(string url)
        {
            path = url.StartsWith("file:///") ? url.Substring("file:///".Length) : url;
            if (!File.Exists(path)) error = "Couldn't open file " + path;
        }

        // Width and height come from the PNG header, the name from the file.
        public void LoadImageIntoTexture(Texture2D tex)
        {
            if (error != null) return;
            ReadPngSize(path, tex);
            tex.name = Path.GetFileName(path);
        }

        internal static void ReadPngSize(string file, Texture tex)
        {
            var header = new byte[24];
            using (var s = File.OpenRead(file)) s.ReadExactly(header, 0, 24);
            tex.width = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19];
            tex.height = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23];
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        // The Texture2D of Resources/<path>.png, or a template GameObject built from
        // Resources/<path>.prefab, else null. Templates are not in the scene.
        public static Object Load(string path)
        {
            if (cache.TryGetValue(path, out var found)) return found;
            string file = Path.Combine(Application.dataPath, "Resources", path);
            Object asset = null;
            if (File.Exists(file + ".png"))
            {
                var tex = new Texture2D(0, 0, TextureFormat.ARGB32, false) { name = Path.GetFileName(path) };
                WWW.ReadPngSize(file + ".png", tex);
                asset = tex;
            }
            else if (File.Exists(file + ".prefab")) asset = BuildPrefab(Path.GetFileName(path), File.ReadAllLines(file + ".prefab"));
            return cache[path] = asset;
        }

        // One object a line: "<path> <token>...", "." the root; tokens follow the path, so the
        // path (which may hold spaces) is what is left once the tokens are taken from the end.
        static GameObject BuildPrefab(string rootName, string[] lines)
        {
            var root = new GameObject(rootName, true);
            foreach (string raw in lines)
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                var words = new List<string>(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                // Words are peeled off the end while each parses as a token, meaning a known key
                // with '=' or a word Engine.FindType resolves without ArgumentException, and the
                // first word always stays in the path; so "Wall Left pos=1,2,3 layer=8" gives the
                // path "Wall Left" and the tokens pos and layer.
                int pathEnd = words.Count;
                while (pathEnd > 1 && IsToken(words[pathEnd - 1])) pathEnd--;
                string path = string.Join(" ", words.GetRange(0, pathEnd));
                GameObject go = path == "." ? root : Child(root, path);
                foreach (string token in words.GetRange(pathEnd, words.Count - pathEnd)) Apply(go, token);
            }
            return root;
        }

        static readonly string[] keys = { "pos", "rot", "scale", "layer", "Rigidbody", "BoxCollider", "SphereCollider", "Animation" };

        static bool IsToken(string word)
        {
            int eq = word.IndexOf('=');
            if (eq > 0) return Array.IndexOf(keys, word.Substring(0, eq)) >= 0;
            try { Engine.FindType(word); return true; } catch (ArgumentException) { return false; }
        }

        static GameObject Child(GameObject root, string path)
        {
            Transform t = root.transform;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.Find(part);
                if (next == null)
                {
                    next = new GameObject(part, true).transform;
                    next.parentTransform = t;
                    t.children.Add(next);
                }
                t = next;
            }
            return t.gameObject;
        }

        static float[] Numbers(string list) => Array.ConvertAll(list.Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));

        static void Apply(GameObject go, string token)
        {
            int eq = token.IndexOf('=');
            string key = eq < 0 ? token : token.Substring(0, eq), value = eq < 0 ? null : token.Substring(eq + 1);
            switch (key)
            {
                case "pos": { var n = Numbers(value); go.transform.localPosition = new Vector3(n[0], n[1], n[2]); break; }
                case "rot": { var n = Numbers(value); go.transform.localRotation = Quaternion.Euler(n[0], n[1], n[2]); break; }
                case "scale": { var n = Numbers(value); go.transform.localScale = new Vector3(n[0], n[1], n[2]); break; }
                case "layer": go.layer = int.Parse(value); break;
                case "Rigidbody": go.AddComponent(typeof(Rigidbody)); if (value == "kinematic") go.rigidbody.isKinematic = true; break;
                case "BoxCollider": { var n = Numbers(value); ((BoxCollider)go.AddComponent(typeof(BoxCollider))).size = new Vector3(n[0], n[1], n[2]); break; }
                case "SphereCollider": ((SphereCollider)go.AddComponent(typeof(SphereCollider))).radius = Numbers(value)[0]; break;
                case "Animation":
                    var animation = (Animation)go.AddComponent(typeof(Animation));
                    foreach (string clip in value.Split(','))
                    {
                        var parts = clip.Split(':');
                        animation.AddClip(parts[0], float.Parse(parts[1], CultureInfo.InvariantCulture));
                    }
                    break;
                default: go.AddComponent(Engine.FindType(key)); break;
            }
        }
    }
}
