// Stands in for Unity's rendering side, which draws nothing here: Shader (Shader.Find knows the
// shaders loaded as assets), Material (its shader and named properties), Renderer and
// MeshRenderer (enabled, shared and per-renderer materials), GL and Graphics.DrawTexture as
// no-ops (GL.Clear records the colour on the active RenderTexture), and ParticleSystem's
// play state (it plays when first activated, as with Unity's default playOnAwake).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        internal static readonly List<Shader> s_Loaded = new List<Shader>();

        internal Shader(string name)
        {
            m_Name = name;
            s_Loaded.Add(this);
        }

        public static Shader Find(string name)
        {
            foreach (Shader s in s_Loaded)
                if (s && s.m_Name == name) return s;
            return null;
        }
    }

    public class Material : Object
    {
        Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public Shader shader { get; set; }
        public Color color { get; set; }
        public int renderQueue { get; set; }

        public Material(Shader shader)
        {
            this.shader = shader;
            color = Color.white;
            // The queue is fixed at 2000 whatever the shader, whereas Unity's renderQueue reports
            // the shader's own queue until one is set.
            renderQueue = 2000;
        }

        public Material(Material source)
        {
            m_Name = source.m_Name;
            shader = source.shader;
            color = source.color;
            renderQueue = source.renderQueue;
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
        }

        internal override Object CloneAsset() { return new Material(this); }

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public Texture GetTexture(string name)
        {
            Texture t;
            return m_Textures.TryGetValue(name, out t) ? t : null;
        }

        public void SetTexture(string name, Texture value) { m_Textures[name] = value; }

        public float GetFloat(string name)
        {
            float f;
            return m_Floats.TryGetValue(name, out f) ? f : 0f;
        }

        public void SetFloat(string name, float value) { m_Floats[name] = value; }

        /// <summary>
        /// Always true, and the pass number is ignored because nothing is drawn; Unity activates
        /// the pass and returns false when it should not be rendered.
        /// </summary>
        public bool SetPass(int pass) { return true; }
    }

    public class Renderer : Component
    {
        Material m_Shared;
        bool m_Instanced;

        public bool enabled { get; set; }

        public Renderer() { enabled = true; }

        public Material sharedMaterial
        {
            get { return m_Shared; }
            set
            {
                m_Shared = value;
                m_Instanced = false;
            }
        }

        // The first read copies the shared material for this renderer alone, as Unity does.
        public Material material
        {
            get
            {
                if (!m_Instanced && m_Shared != null)
                {
                    Material copy = new Material(m_Shared);
                    copy.name = m_Shared.name + " (Instance)";
                    m_Shared = copy;
                    m_Instanced = true;
                }
                return m_Shared;
            }
            set
            {
                m_Shared = value;
                m_Instanced = true;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public static class GL
    {
        public const int QUADS = 7;

        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void LoadPixelMatrix(float left, float right, float bottom, float top) { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void TexCoord2(float x, float y) { }
        public static void Vertex3(float x, float y, float z) { }

        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
        {
            if (clearColor && RenderTexture.active != null) RenderTexture.active.m_ClearColor = backgroundColor;
        }
    }

    public static class Graphics
    {
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
    }

    public sealed class ParticleSystem : Component
    {
        bool m_Playing, m_Paused, m_Woken;

        public bool isPlaying { get { return m_Playing; } }
        public bool isPaused { get { return m_Paused; } }
        public bool isStopped { get { return !m_Playing && !m_Paused; } }

        internal override void OnActivated()
        {
            if (m_Woken) return;
            m_Woken = true;
            Play();
        }

        /// <summary>
        /// Only this system changes here; Unity's Play, Pause and Stop also act on child particle
        /// systems by default.
        /// </summary>
        public void Play()
        {
            m_Playing = true;
            m_Paused = false;
        }

        public void Pause()
        {
            if (!m_Playing) return;
            m_Playing = false;
            m_Paused = true;
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
        }
    }
}
