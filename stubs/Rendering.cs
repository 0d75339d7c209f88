// Stand-in for Unity's renderers, materials, textures, cameras, GUI textures, QualitySettings and
// audio, written for this project (not Unity's code): values are kept, nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Values are only stored: Texture2D drops its format and mipmap arguments and keeps no pixels,
    /// unlike Unity's, and PlayClipAtPoint ignores its position and logs volume 1, where Unity
    /// plays the clip from a temporary object at that point.
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled = true;
        Material ownMaterial;

        // One material per renderer.
        public Material material { get => ownMaterial ??= new Material(); set => ownMaterial = value; }

        internal override Component CloneFor(GameObject newOwner)
        {
            var copy = (Renderer)base.CloneFor(newOwner);
            copy.ownMaterial = ownMaterial == null ? null : new Material { mainTexture = ownMaterial.mainTexture };
            return copy;
        }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];

        internal override Component CloneFor(GameObject newOwner)
        {
            var copy = (LineRenderer)base.CloneFor(newOwner);
            copy.positions = (Vector3[])positions.Clone();
            return copy;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public enum TextureFormat { ARGB32 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
        }

        internal Texture2D Copy() => new Texture2D(width, height, TextureFormat.ARGB32, false) { name = name };
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public static class QualitySettings
    {
        public static float shadowDistance { get; set; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    // Every play is recorded (clip name, volume) in Engine.Sounds.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        public void Play() { if (clip != null) Engine.Sounds.Add((clip.name, volume)); }
        public void PlayOneShot(AudioClip clip) { if (clip != null) Engine.Sounds.Add((clip.name, volume)); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { if (clip != null) Engine.Sounds.Add((clip.name, 1f)); }
    }
}
