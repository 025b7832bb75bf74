// Stand-in for Unity's textures: Unity is not available here; a texture keeps its size and pixels in memory and draws nothing.
using System;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, ETC_RGB4 = 34, ETC2_RGBA8 = 47 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, Default = 7, ARGBFloat = 11 }
    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public partial class Texture : Object
    {
        internal int m_Width, m_Height;
        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
        public Vector2 texelSize { get { return new Vector2(m_Width == 0 ? 0f : 1f / m_Width, m_Height == 0 ? 0f : 1f / m_Height); } }
        /// <summary>
        /// This stub returns the instance ID as the pointer, not a graphics API handle as Unity
        /// does.
        /// </summary>
        public IntPtr GetNativeTexturePtr() { return new IntPtr(GetInstanceID()); }
        public int GetNativeTextureID() { return GetInstanceID(); }
    }

    public sealed partial class Texture2D : Texture
    {
        Color32[] m_Pixels;
        public TextureFormat format { get; private set; }
        public int mipmapCount { get; private set; }
        /// <summary>
        /// This stays true even after Apply(..., true) or LoadImage(data, true), which make the
        /// texture unreadable in Unity.
        /// </summary>
        public bool isReadable { get { return true; } }
        // How many times Apply uploaded the pixels (the stand-in's only trace of an upload).
        internal int m_Applied;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
        {
            m_Width = Math.Max(0, width); m_Height = Math.Max(0, height);
            this.format = format;
            mipmapCount = mipmap ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(m_Width, m_Height)), 2)) : 1;
            m_Pixels = Blank(m_Width, m_Height);
        }
        // Unity fills a new texture with a neutral grey-white; here a new texture is white.
        static Color32[] Blank(int w, int h)
        {
            Color32[] p = new Color32[w * h];
            for (int i = 0; i < p.Length; i++) p[i] = new Color32(255, 255, 255, 255);
            return p;
        }

        /// <summary>
        /// Each read builds a new texture here, whereas Unity returns one shared built-in texture.
        /// </summary>
        public static Texture2D whiteTexture { get { Texture2D t = new Texture2D(4, 4); t.name = "UnityWhite"; return t; } }
        public static Texture2D blackTexture
        {
            get { Texture2D t = new Texture2D(4, 4); t.name = "UnityBlack"; t.SetPixels32(new Color32[16]); return t; }
        }

        int Index(int x, int y)
        {
            if (wrapMode == TextureWrapMode.Repeat)
            {
                x = ((x % m_Width) + m_Width) % m_Width; y = ((y % m_Height) + m_Height) % m_Height;
            }
            else { x = Mathf.Clamp(x, 0, m_Width - 1); y = Mathf.Clamp(y, 0, m_Height - 1); }
            return y * m_Width + x;
        }
        public Color GetPixel(int x, int y) { return m_Pixels.Length == 0 ? Color.clear : (Color)m_Pixels[Index(x, y)]; }
        /// <summary>
        /// This samples the nearest texel by truncating, so u = 0.99 on a width of 4 reads texel 3;
        /// Unity blends the four neighbouring texels.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * m_Width), (int)(v * m_Height)); }
        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height) return;
            m_Pixels[y * m_Width + x] = color;
        }
        public Color[] GetPixels() { return GetPixels(0, 0, m_Width, m_Height); }
        /// <summary>
        /// The mip level is ignored here and the full-size pixels are returned; Unity returns the
        /// smaller mip's pixels.
        /// </summary>
        public Color[] GetPixels(int miplevel) { return GetPixels(); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Check(x, y, blockWidth, blockHeight);
            Color[] r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) r[j * blockWidth + i] = m_Pixels[(y + j) * m_Width + x + i];
            return r;
        }
        public Color32[] GetPixels32() { return (Color32[])m_Pixels.Clone(); }
        public Color32[] GetPixels32(int miplevel) { return GetPixels32(); }
        public void SetPixels(Color[] colors) { SetPixels(0, 0, m_Width, m_Height, colors); }
        public void SetPixels(Color[] colors, int miplevel) { SetPixels(colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            Check(x, y, blockWidth, blockHeight);
            if (colors == null || colors.Length < blockWidth * blockHeight) throw new ArgumentException("Array size must be at least width*height");
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) m_Pixels[(y + j) * m_Width + x + i] = colors[j * blockWidth + i];
        }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel) { SetPixels(x, y, blockWidth, blockHeight, colors); }
        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length < m_Pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            Array.Copy(colors, m_Pixels, m_Pixels.Length);
        }
        public void SetPixels32(Color32[] colors, int miplevel) { SetPixels32(colors); }
        void Check(int x, int y, int w, int h)
        {
            if (x < 0 || y < 0 || w < 0 || h < 0 || x + w > m_Width || y + h > m_Height)
                throw new ArgumentException("Texture rectangle is out of bounds (" + x + "+" + w + ">" + m_Width + " or " + y + "+" + h + ">" + m_Height + ")");
        }

        public void Apply() { Apply(true, false); }
        public void Apply(bool updateMipmaps) { Apply(updateMipmaps, false); }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { m_Applied++; }
        public void Compress(bool highQuality) { format = m_Width % 4 == 0 && m_Height % 4 == 0 ? TextureFormat.DXT5 : format; }

        public bool Resize(int width, int height)
        {
            m_Width = Math.Max(0, width); m_Height = Math.Max(0, height);
            m_Pixels = Blank(m_Width, m_Height);
            return true;
        }
        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }

        // Loads a PNG or a JPEG with its pixels (a JPEG the decoder cannot read keeps its size, the pixels blank).
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int w, h;
            Color32[] px = ImageCodec.DecodePng(data, out w, out h);
            if (px != null) { m_Width = w; m_Height = h; m_Pixels = px; format = TextureFormat.RGBA32; return true; }
            px = ImageCodec.DecodeJpeg(data, out w, out h);
            if (px != null) { m_Width = w; m_Height = h; m_Pixels = px; format = TextureFormat.RGB24; return true; }
            if (!ImageCodec.ReadSize(data, out w, out h))
            {
                // Unity shows the red-white "?" texture of 8x8 for data it cannot read.
                Resize(8, 8);
                // Here the 8x8 pixels are plain white, not the "?" image.
                return false;
            }
            Resize(w, h);
            format = TextureFormat.RGB24;
            return true;
        }
        public void LoadRawTextureData(byte[] data)
        {
            int bpp = format == TextureFormat.RGB24 ? 3 : format == TextureFormat.Alpha8 ? 1 : 4;
            // Data that is too short fills only the pixels it covers and leaves the rest as they
            // were; Unity throws when the data is too short.
            for (int i = 0; i < m_Pixels.Length && (i + 1) * bpp <= data.Length; i++)
            {
                int o = i * bpp;
                if (bpp == 1) m_Pixels[i] = new Color32(255, 255, 255, data[o]);
                else if (bpp == 3) m_Pixels[i] = new Color32(data[o], data[o + 1], data[o + 2], 255);
                else if (format == TextureFormat.ARGB32) m_Pixels[i] = new Color32(data[o + 1], data[o + 2], data[o + 3], data[o]);
                else m_Pixels[i] = new Color32(data[o], data[o + 1], data[o + 2], data[o + 3]);
            }
        }
        public byte[] GetRawTextureData()
        {
            // This always uses 4 bytes per pixel in RGBA order, whatever the format; Unity returns
            // the data laid out in the texture's own format, for example 3 bytes for RGB24.
            byte[] d = new byte[m_Pixels.Length * 4];
            for (int i = 0; i < m_Pixels.Length; i++) { d[i * 4] = m_Pixels[i].r; d[i * 4 + 1] = m_Pixels[i].g; d[i * 4 + 2] = m_Pixels[i].b; d[i * 4 + 3] = m_Pixels[i].a; }
            return d;
        }
        public byte[] EncodeToPNG() { return ImageCodec.EncodePng(m_Pixels, m_Width, m_Height); }
        public byte[] EncodeToJPG() { return EncodeToJPG(75); }
        /// <summary>
        /// The quality argument is ignored in this stub.
        /// </summary>
        public byte[] EncodeToJPG(int quality) { return ImageCodec.EncodeJpeg(m_Pixels, m_Width, m_Height); }

        // Copies from the active render target; nothing is rendered here, so the target's pixels are its clear colour.
        public void ReadPixels(Rect source, int destX, int destY) { ReadPixels(source, destX, destY, true); }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            RenderTexture rt = RenderTexture.active;
            Color fill = rt != null ? rt.m_ClearColor : Camera.main != null ? Camera.main.backgroundColor : Color.black;
            int w = (int)source.width, h = (int)source.height;
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++)
                {
                    Color c = fill;
                    if (rt != null && rt.m_Source != null)
                        c = rt.m_Source.GetPixelBilinear(((int)source.x + i + 0.5f) / rt.width, ((int)source.y + j + 0.5f) / rt.height);
                    SetPixel(destX + i, destY + j, c);
                }
        }
    }

    public partial class RenderTexture : Texture
    {
        internal Color m_ClearColor = Color.black;
        // The last texture blitted into this target (its pixels are what ReadPixels sees).
        internal Texture2D m_Source;
        bool m_Created;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_Width = width; m_Height = height; this.depth = depth; this.format = format;
        }
        // The target's own pixels once something is drawn into it, starting from what it held.
        internal Texture2D Drawn()
        {
            if (m_Source != null && m_Source == m_Drawn) return m_Drawn;
            Texture2D t = new Texture2D(width, height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    t.SetPixel(x, y, m_Source != null ? m_Source.GetPixelBilinear((x + 0.5f) / width, (y + 0.5f) / height) : m_ClearColor);
            return m_Source = m_Drawn = t;
        }
        Texture2D m_Drawn;
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool Create() { m_Created = true; return true; }
        public void Release() { m_Created = false; m_Source = null; }
        public bool IsCreated() { return m_Created; }
        public void DiscardContents() { m_Source = null; }
        public void MarkRestoreExpected() { }
        /// <summary>
        /// Each call makes a new texture here, and ReleaseTemporary only releases it; Unity reuses
        /// pooled textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
        public static void ReleaseTemporary(RenderTexture temp) { if (temp != null) temp.Release(); }
    }

    public partial class WebCamTexture : Texture
    {
        public WebCamTexture() { m_Width = 640; m_Height = 480; }
        public WebCamTexture(int requestedWidth, int requestedHeight) { m_Width = requestedWidth; m_Height = requestedHeight; }
        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = deviceName; m_Width = requestedWidth; m_Height = requestedHeight; this.requestedFPS = requestedFPS;
        }
        // There is no camera on this machine: the list of devices is empty and Play does not start a stream.
        public static WebCamDevice[] devices { get { return new WebCamDevice[0]; } }
        public string deviceName { get; set; } = "";
        public float requestedFPS { get; set; }
        public bool isPlaying { get; private set; }
        public bool didUpdateThisFrame { get { return false; } }
        public void Play() { Console.WriteLine("[camera] no camera device: WebCamTexture.Play"); }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
        public Color32[] GetPixels32() { Color32[] p = new Color32[m_Width * m_Height]; return p; }
    }
    public partial struct WebCamDevice
    {
        public string name { get; set; }
        public bool isFrontFacing { get; set; }
    }
}
