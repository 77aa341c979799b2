// Stand-in for UnityEngine.Texture, Texture2D, RenderTexture, TextureFormat, RenderTextureFormat, TextureWrapMode and FilterMode: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Base of textures: a size and sampling settings.</summary>
    public class Texture : Object
    {
        internal int mWidth;
        internal int mHeight;
        TextureWrapMode mWrapMode = TextureWrapMode.Repeat;
        FilterMode mFilterMode = FilterMode.Bilinear;
        int mAnisoLevel = 1;

        /// <summary>A blank texture (placeholder art) of 2 x 2 pixels.</summary>
        protected Texture()
        {
            mWidth = 2;
            mHeight = 2;
        }

        /// <summary>Width in pixels.</summary>
        public virtual int width
        {
            get { return mWidth; }
            set { SetSize(value, mHeight); }
        }

        /// <summary>Height in pixels.</summary>
        public virtual int height
        {
            get { return mHeight; }
            set { SetSize(mWidth, value); }
        }

        internal virtual void SetSize(int w, int h)
        {
            mWidth = Math.Max(0, w);
            mHeight = Math.Max(0, h);
        }

        public TextureWrapMode wrapMode
        {
            get { return mWrapMode; }
            set { mWrapMode = value; }
        }

        public FilterMode filterMode
        {
            get { return mFilterMode; }
            set { mFilterMode = value; }
        }

        public int anisoLevel
        {
            get { return mAnisoLevel; }
            set { mAnisoLevel = value; }
        }
    }

    /// <summary>A texture with a real pixel array (bottom row first) that can be read, written, resized and packed.</summary>
    public sealed class Texture2D : Texture
    {
        TextureFormat mFormat = TextureFormat.RGBA32;
        bool mMipmap = true;
        Color[] mPixels;
        Color mFill = Color.clear;
        // The texture whose pixel array this is: a memberwise copy (Instantiate) still points at the
        // original's, and takes a copy of its own before it reads or writes it.
        object mOwner;

        /// <summary>A blank white 2 x 2 texture (placeholder art).</summary>
        Texture2D()
        {
            mOwner = this;
            mFill = Color.white;
        }

        static Texture2D sWhiteTexture;

        /// <summary>A shared blank white texture.</summary>
        public static Texture2D whiteTexture
        {
            get { return sWhiteTexture ?? (sWhiteTexture = new Texture2D()); }
        }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        /// <summary>A texture of that size, all clear.</summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            mOwner = this;
            mWidth = Math.Max(0, width);
            mHeight = Math.Max(0, height);
            mFormat = format;
            mMipmap = mipmap;
            name = "";
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height, format, mipmap) { }

        /// <summary>Read-only: use Resize to change the size.</summary>
        public override int width
        {
            get { return mWidth; }
            set { throw new NotSupportedException("Texture2D.width is read-only; use Resize."); }
        }

        /// <summary>Read-only: use Resize to change the size.</summary>
        public override int height
        {
            get { return mHeight; }
            set { throw new NotSupportedException("Texture2D.height is read-only; use Resize."); }
        }

        public TextureFormat format { get { return mFormat; } }

        public int mipmapCount
        {
            get
            {
                if (!mMipmap)
                    return 1;
                int n = 1;
                for (int s = Math.Max(mWidth, mHeight); s > 1; s >>= 1)
                    n++;
                return n;
            }
        }

        internal override void SetName(string value)
        {
            Own();
            base.SetName(value);
        }

        void Own()
        {
            if (ReferenceEquals(mOwner, this))
                return;
            mOwner = this;
            if (mPixels != null)
                mPixels = (Color[])mPixels.Clone();
        }

        Color[] Pixels
        {
            get
            {
                Own();
                if (mPixels == null || mPixels.Length != mWidth * mHeight)
                {
                    mPixels = new Color[mWidth * mHeight];
                    if (mFill != Color.clear)
                        for (int i = 0; i < mPixels.Length; i++)
                            mPixels[i] = mFill;
                }
                return mPixels;
            }
        }

        int Wrap(int v, int size)
        {
            if (wrapMode == TextureWrapMode.Clamp)
                return v < 0 ? 0 : (v >= size ? size - 1 : v);
            int m = v % size;
            return m < 0 ? m + size : m;
        }

        /// <summary>The pixel at (x, y); outside the texture it wraps or clamps by wrapMode.</summary>
        public Color GetPixel(int x, int y)
        {
            if (mWidth == 0 || mHeight == 0)
                return Color.clear;
            return Pixels[Wrap(y, mHeight) * mWidth + Wrap(x, mWidth)];
        }

        /// <summary>The bilinearly filtered colour at the normalized coordinates (u, v).</summary>
        public Color GetPixelBilinear(float u, float v)
        {
            if (mWidth == 0 || mHeight == 0)
                return Color.clear;
            float x = u * mWidth - 0.5f, y = v * mHeight - 0.5f;
            int x0 = Mathf.FloorToInt(x), y0 = Mathf.FloorToInt(y);
            float fx = x - x0, fy = y - y0;
            Color bottom = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), fx);
            Color top = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), fx);
            return Color.Lerp(bottom, top, fy);
        }

        /// <summary>Sets the pixel at (x, y); outside the texture nothing happens.</summary>
        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= mWidth || y >= mHeight)
                return;
            Pixels[y * mWidth + x] = color;
        }

        /// <summary>All pixels, row by row from the bottom; a new array.</summary>
        public Color[] GetPixels() { return (Color[])Pixels.Clone(); }

        public Color[] GetPixels(int miplevel) { return GetPixels(); }

        /// <summary>The block's pixels, row by row from its bottom; parts outside the texture read as clear.</summary>
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            blockWidth = Math.Max(0, blockWidth);
            blockHeight = Math.Max(0, blockHeight);
            if (x < 0 || y < 0 || x + blockWidth > mWidth || y + blockHeight > mHeight)
                Debug.LogError("Texture2D.GetPixels: the rectangle is out of bounds of " + name);
            Color[] src = Pixels;
            Color[] result = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
            {
                int sy = y + j;
                if (sy < 0 || sy >= mHeight)
                    continue;
                for (int i = 0; i < blockWidth; i++)
                {
                    int sx = x + i;
                    if (sx >= 0 && sx < mWidth)
                        result[j * blockWidth + i] = src[sy * mWidth + sx];
                }
            }
            return result;
        }

        /// <summary>Sets every pixel from the array (row by row from the bottom).</summary>
        public void SetPixels(Color[] colors) { SetPixels(0, 0, mWidth, mHeight, colors); }

        public void SetPixels(Color[] colors, int miplevel) { SetPixels(colors); }

        /// <summary>Sets the block from the array (its first blockWidth * blockHeight colours); parts outside the texture are dropped.</summary>
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            blockWidth = Math.Max(0, blockWidth);
            blockHeight = Math.Max(0, blockHeight);
            if (colors == null || colors.Length < blockWidth * blockHeight)
            {
                Debug.LogError("Texture2D.SetPixels: the colour array is too small for the block on " + name);
                return;
            }
            if (x < 0 || y < 0 || x + blockWidth > mWidth || y + blockHeight > mHeight)
                Debug.LogError("Texture2D.SetPixels: the rectangle is out of bounds of " + name);
            Color[] dst = Pixels;
            for (int j = 0; j < blockHeight; j++)
            {
                int dy = y + j;
                if (dy < 0 || dy >= mHeight)
                    continue;
                for (int i = 0; i < blockWidth; i++)
                {
                    int dx = x + i;
                    if (dx >= 0 && dx < mWidth)
                        dst[dy * mWidth + dx] = colors[j * blockWidth + i];
                }
            }
        }

        public Color32[] GetPixels32()
        {
            Color[] src = Pixels;
            Color32[] result = new Color32[src.Length];
            for (int i = 0; i < src.Length; i++)
                result[i] = src[i];
            return result;
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length < mWidth * mHeight)
            {
                Debug.LogError("Texture2D.SetPixels32: the colour array is too small for " + name);
                return;
            }
            Color[] dst = Pixels;
            for (int i = 0; i < dst.Length; i++)
                dst[i] = colors[i];
        }

        /// <summary>Uploads nothing: there is no GPU.</summary>
        public void Apply() { }

        public void Apply(bool updateMipmaps) { }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        /// <summary>Changes the size; the pixels become clear.</summary>
        public bool Resize(int width, int height)
        {
            Own();
            mWidth = Math.Max(0, width);
            mHeight = Math.Max(0, height);
            mFill = Color.clear;
            mPixels = null;
            return true;
        }

        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            mFormat = format;
            mMipmap = hasMipMap;
            return Resize(width, height);
        }

        /// <summary>There is no frame buffer: the block at (destX, destY) the size of source becomes clear.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            int w = Mathf.RoundToInt(source.width), h = Mathf.RoundToInt(source.height);
            SetPixels(destX, destY, w, h, new Color[Math.Max(0, w) * Math.Max(0, h)]);
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }

        /// <summary>
        /// Lays the textures out in rows (tallest first, padding pixels apart) in the smallest
        /// power-of-two atlas no larger than maximumAtlasSize, shrinking them all alike when they do
        /// not fit; this texture becomes that atlas. Returns each texture's place in 0..1 atlas units,
        /// in the order given (a null texture gets an empty rect).
        /// </summary>
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize = 2048, bool makeNoLongerReadable = false)
        {
            if (textures == null)
                throw new ArgumentNullException("textures");
            int n = textures.Length;
            Rect[] rects = new Rect[n];
            if (n == 0)
                return rects;
            padding = Math.Max(0, padding);
            int maxSize = Math.Max(1, maximumAtlasSize);
            int[] w = new int[n], h = new int[n];
            for (int i = 0; i < n; i++)
            {
                w[i] = textures[i] == null ? 0 : textures[i].width;
                h[i] = textures[i] == null ? 0 : textures[i].height;
            }
            int[] sw = new int[n], sh = new int[n], px = new int[n], py = new int[n];
            int atlasW = 0, atlasH = 0;
            bool fits = false;
            float scale = 1f;
            for (int attempt = 0; attempt < 400 && !fits; attempt++, scale *= 0.9f)
            {
                for (int i = 0; i < n; i++)
                {
                    sw[i] = w[i] == 0 ? 0 : Math.Max(1, (int)(w[i] * scale));
                    sh[i] = h[i] == 0 ? 0 : Math.Max(1, (int)(h[i] * scale));
                }
                fits = Layout(sw, sh, padding, maxSize, px, py, out atlasW, out atlasH);
            }
            if (!fits)
            {
                Debug.LogError("Texture2D.PackTextures: the textures do not fit in " + maxSize + " x " + maxSize);
                return rects;
            }
            Color[][] sources = new Color[n][];
            for (int i = 0; i < n; i++)
                if (sw[i] > 0 && sh[i] > 0)
                    sources[i] = textures[i].GetPixels();
            Resize(atlasW, atlasH);
            Color[] dst = Pixels;
            for (int i = 0; i < n; i++)
            {
                if (sw[i] == 0 || sh[i] == 0)
                {
                    rects[i] = new Rect(0f, 0f, 0f, 0f);
                    continue;
                }
                Color[] src = sources[i];
                for (int y = 0; y < sh[i]; y++)
                {
                    int sy = sh[i] == h[i] ? y : Math.Min(h[i] - 1, (int)((y + 0.5f) * h[i] / sh[i]));
                    for (int x = 0; x < sw[i]; x++)
                    {
                        int sx = sw[i] == w[i] ? x : Math.Min(w[i] - 1, (int)((x + 0.5f) * w[i] / sw[i]));
                        dst[(py[i] + y) * atlasW + px[i] + x] = src[sy * w[i] + sx];
                    }
                }
                rects[i] = new Rect((float)px[i] / atlasW, (float)py[i] / atlasH, (float)sw[i] / atlasW, (float)sh[i] / atlasH);
            }
            return rects;
        }

        /// <summary>Row layout trying each power-of-two width; keeps the smallest atlas (then the squarest).</summary>
        static bool Layout(int[] sw, int[] sh, int padding, int maxSize, int[] px, int[] py, out int atlasW, out int atlasH)
        {
            int n = sw.Length;
            List<int> order = new List<int>();
            int widest = 1;
            for (int i = 0; i < n; i++)
            {
                order.Add(i);
                widest = Math.Max(widest, sw[i]);
            }
            order.Sort((a, b) => sh[a] != sh[b] ? sh[b].CompareTo(sh[a]) : a.CompareTo(b));
            atlasW = atlasH = 0;
            long bestArea = long.MaxValue;
            int bestSkew = int.MaxValue;
            int[] tx = new int[n], ty = new int[n];
            for (int W = Mathf.NextPowerOfTwo(widest); W <= maxSize && W > 0; W *= 2)
            {
                int x = 0, y = 0, rowH = 0;
                foreach (int i in order)
                {
                    if (sw[i] == 0 || sh[i] == 0)
                    {
                        tx[i] = ty[i] = 0;
                        continue;
                    }
                    if (x > 0 && x + sw[i] > W)
                    {
                        y += rowH + padding;
                        x = 0;
                        rowH = 0;
                    }
                    tx[i] = x;
                    ty[i] = y;
                    x += sw[i] + padding;
                    rowH = Math.Max(rowH, sh[i]);
                }
                int H = Mathf.NextPowerOfTwo(Math.Max(1, y + rowH));
                if (H > maxSize)
                    continue;
                long area = (long)W * H;
                int skew = Math.Abs(W - H);
                if (area < bestArea || (area == bestArea && skew < bestSkew))
                {
                    bestArea = area;
                    bestSkew = skew;
                    atlasW = W;
                    atlasH = H;
                    Array.Copy(tx, px, n);
                    Array.Copy(ty, py, n);
                }
            }
            return atlasW > 0;
        }
    }

    /// <summary>A texture a camera draws into; nothing is ever drawn, it keeps its size, depth and format.</summary>
    public class RenderTexture : Texture
    {
        static RenderTexture sActive;
        int mDepth;
        RenderTextureFormat mFormat = RenderTextureFormat.Default;
        bool mCreated;

        RenderTexture() { }

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            mWidth = Math.Max(0, width);
            mHeight = Math.Max(0, height);
            mDepth = depth;
            mFormat = format;
            name = "";
        }

        /// <summary>The render texture drawn into now (null: the screen).</summary>
        public static RenderTexture active
        {
            get { return sActive; }
            set { sActive = value; }
        }

        /// <summary>Bits of the depth buffer (0, 16 or 24).</summary>
        public int depth
        {
            get { return mDepth; }
            set { mDepth = value; }
        }

        public RenderTextureFormat format
        {
            get { return mFormat; }
            set { mFormat = value; }
        }

        public bool Create()
        {
            mCreated = true;
            return true;
        }

        public void Release() { mCreated = false; }

        public bool IsCreated() { return mCreated; }
    }

    /// <summary>Pixel formats of Texture2D.</summary>
    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14,
        PVRTC_RGB2 = 30,
        PVRTC_RGBA2 = 31,
        PVRTC_RGB4 = 32,
        PVRTC_RGBA4 = 33,
        ETC_RGB4 = 34,
        ATC_RGB4 = 35,
        ATC_RGBA8 = 36
    }

    /// <summary>Pixel formats of RenderTexture.</summary>
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        RGB565 = 4,
        ARGB4444 = 5,
        ARGB1555 = 6,
        Default = 7,
        DefaultHDR = 9,
        ARGBFloat = 11
    }

    /// <summary>How texture coordinates outside 0..1 are treated.</summary>
    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1
    }

    /// <summary>How a texture is sampled between pixels.</summary>
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }
}
