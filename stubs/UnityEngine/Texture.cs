// Stands in for Unity's textures: Texture, Texture2D with real pixels (Get/SetPixel(s), PNG and
// JPG through LoadImage with StbImageSharp, EncodeToPNG with StbImageWriteSharp), RenderTexture
// (a size and the active target; what it holds is not rendered: ReadPixels gives the colour it
// was last cleared to) and Sprite.
using System;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
        ARGB32 = 5
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;

        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
    }

    public sealed class Texture2D : Texture
    {
        static Texture2D s_Black;

        // Rows from the bottom up, as Unity keeps them.
        Color32[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }

        /// <summary>
        /// The format, mip chain and linear flag are ignored, so every texture holds a single level
        /// of Color32 pixels; Unity allocates the given format, with mip levels when mipChain is
        /// true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) { Resize(width, height); }

        public static Texture2D blackTexture { get { return s_Black ? s_Black : (s_Black = Filled(Color.black)); } }

        static Texture2D Filled(Color c)
        {
            Texture2D t = new Texture2D(4, 4);
            for (int i = 0; i < t.m_Pixels.Length; i++) t.m_Pixels[i] = c;
            return t;
        }

        void Resize(int w, int h)
        {
            m_Width = w;
            m_Height = h;
            m_Pixels = new Color32[w * h];
        }

        internal override Object CloneAsset()
        {
            Texture2D copy = (Texture2D)base.CloneAsset();
            copy.m_Pixels = (Color32[])m_Pixels.Clone();
            return copy;
        }

        // Coordinates outside the texture repeat, as with the default wrap mode.
        public Color GetPixel(int x, int y)
        {
            x = ((x % m_Width) + m_Width) % m_Width;
            y = ((y % m_Height) + m_Height) % m_Height;
            return m_Pixels[y * m_Width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            // Out-of-range coordinates are dropped here, whereas Unity repeats or clamps them by
            // the wrap mode.
            if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = color;
        }

        public Color[] GetPixels()
        {
            Color[] colors = new Color[m_Pixels.Length];
            for (int i = 0; i < colors.Length; i++) colors[i] = m_Pixels[i];
            return colors;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors.Length != m_Pixels.Length) throw new UnityException("SetPixels: array size does not match the texture");
            for (int i = 0; i < colors.Length; i++) m_Pixels[i] = colors[i];
        }

        public void Apply() { }

        // Copies from the active RenderTexture (or the screen when none is active).
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            RenderTexture rt = RenderTexture.active;
            Color color = rt != null ? rt.m_ClearColor : Color.clear;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                    SetPixel(destX + x, destY + y, color);
        }

        public bool LoadImage(byte[] data)
        {
            ImageResult image;
            try
            {
                image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            }
            catch (Exception)
            {
                // Data that cannot be decoded leaves the texture's old size and pixels in place,
                // whereas Unity returns false and replaces the texture with a small question-mark
                // image.
                return false;
            }
            if (image == null) return false;
            Resize(image.Width, image.Height);
            byte[] d = image.Data;
            for (int y = 0; y < m_Height; y++)
            {
                int src = (m_Height - 1 - y) * m_Width * 4;
                for (int x = 0; x < m_Width; x++, src += 4)
                    m_Pixels[y * m_Width + x] = new Color32(d[src], d[src + 1], d[src + 2], d[src + 3]);
            }
            return true;
        }

        public byte[] EncodeToPNG()
        {
            byte[] d = new byte[m_Width * m_Height * 4];
            for (int y = 0; y < m_Height; y++)
            {
                int dst = (m_Height - 1 - y) * m_Width * 4;
                for (int x = 0; x < m_Width; x++, dst += 4)
                {
                    Color32 c = m_Pixels[y * m_Width + x];
                    d[dst] = c.r;
                    d[dst + 1] = c.g;
                    d[dst + 2] = c.b;
                    d[dst + 3] = c.a;
                }
            }
            using (MemoryStream stream = new MemoryStream())
            {
                new ImageWriter().WritePng(d, m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
                return stream.ToArray();
            }
        }
    }

    public class RenderTexture : Texture
    {
        internal Color m_ClearColor = Color.clear;

        public static RenderTexture active { get; set; }

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            // The depth and the format are ignored, and only the size is kept.
            m_Width = width;
            m_Height = height;
        }

        public bool Create() { return true; }

        public void Release() { }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
        }
    }
}
