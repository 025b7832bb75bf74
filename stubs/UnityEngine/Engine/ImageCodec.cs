// Stand-in for Unity's image import and export: Unity is not available here; PNG is read and written for real, JPEG is read with the JpegLibrary package and written as a plain baseline file.
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using JpegLibrary;

namespace UnityEngine
{
    internal static partial class ImageCodec
    {
        // The image size from a PNG or JPEG header; false when the bytes are neither.
        public static bool ReadSize(byte[] data, out int width, out int height)
        {
            width = height = 0;
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                width = BigEndian(data, 16);
                height = BigEndian(data, 20);
                return width > 0 && height > 0;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    byte marker = data[i + 1];
                    if (marker == 0xFF) { i++; continue; }
                    if (marker == 0xD8 || marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
                    int len = (data[i + 2] << 8) | data[i + 3];
                    bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (sof)
                    {
                        height = (data[i + 5] << 8) | data[i + 6];
                        width = (data[i + 7] << 8) | data[i + 8];
                        return width > 0 && height > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        static int BigEndian(byte[] d, int o) { return (d[o] << 24) | (d[o + 1] << 16) | (d[o + 2] << 8) | d[o + 3]; }

        // Decodes an 8-bit, non-interlaced PNG into rows bottom-up (Unity's order). Null when it cannot.
        public static Color32[] DecodePng(byte[] data, out int width, out int height)
        {
            width = height = 0;
            try
            {
                if (data == null || data.Length < 33 || data[0] != 0x89 || data[1] != (byte)'P') return null;
                int pos = 8, bitDepth = 0, colorType = 0, interlace = 0;
                byte[] palette = null, trns = null;
                MemoryStream idat = new MemoryStream();
                while (pos + 8 <= data.Length)
                {
                    int len = BigEndian(data, pos);
                    string type = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
                    int body = pos + 8;
                    if (type == "IHDR")
                    {
                        width = BigEndian(data, body); height = BigEndian(data, body + 4);
                        bitDepth = data[body + 8]; colorType = data[body + 9]; interlace = data[body + 12];
                    }
                    else if (type == "PLTE") { palette = new byte[len]; Array.Copy(data, body, palette, 0, len); }
                    else if (type == "tRNS") { trns = new byte[len]; Array.Copy(data, body, trns, 0, len); }
                    else if (type == "IDAT") idat.Write(data, body, len);
                    else if (type == "IEND") break;
                    pos = body + len + 4;
                }
                // PNGs that are 16-bit, interlaced or use palette or grey depths below 8 bits give
                // null here, whereas Unity's LoadImage reads them.
                if (bitDepth != 8 || interlace != 0 || width <= 0 || height <= 0) return null;
                int channels = colorType == 0 ? 1 : colorType == 2 ? 3 : colorType == 3 ? 1 : colorType == 4 ? 2 : colorType == 6 ? 4 : 0;
                if (channels == 0) return null;
                int stride = width * channels;
                byte[] raw = new byte[(stride + 1) * height];
                idat.Position = 0;
                using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress))
                {
                    int read = 0, n;
                    while (read < raw.Length && (n = z.Read(raw, read, raw.Length - read)) > 0) read += n;
                }
                byte[] cur = new byte[stride], prev = new byte[stride];
                Color32[] pixels = new Color32[width * height];
                for (int y = 0; y < height; y++)
                {
                    int f = raw[y * (stride + 1)];
                    for (int x = 0; x < stride; x++)
                    {
                        int a = x >= channels ? cur[x - channels] : 0, b = prev[x], c = x >= channels ? prev[x - channels] : 0;
                        int v = raw[y * (stride + 1) + 1 + x];
                        switch (f)
                        {
                            case 1: v += a; break;
                            case 2: v += b; break;
                            case 3: v += (a + b) / 2; break;
                            case 4: { int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c); v += pa <= pb && pa <= pc ? a : pb <= pc ? b : c; break; }
                        }
                        cur[x] = (byte)v;
                    }
                    int row = (height - 1 - y) * width;
                    for (int x = 0; x < width; x++)
                    {
                        int o = x * channels;
                        Color32 px;
                        switch (colorType)
                        {
                            case 0: px = new Color32(cur[o], cur[o], cur[o], 255); break;
                            case 2: px = new Color32(cur[o], cur[o + 1], cur[o + 2], 255); break;
                            case 3:
                                int idx = cur[o];
                                byte alpha = trns != null && idx < trns.Length ? trns[idx] : (byte)255;
                                px = palette != null && idx * 3 + 2 < palette.Length ? new Color32(palette[idx * 3], palette[idx * 3 + 1], palette[idx * 3 + 2], alpha) : new Color32(0, 0, 0, alpha);
                                break;
                            case 4: px = new Color32(cur[o], cur[o], cur[o], cur[o + 1]); break;
                            default: px = new Color32(cur[o], cur[o + 1], cur[o + 2], cur[o + 3]); break;
                        }
                        pixels[row + x] = px;
                    }
                    byte[] t = prev; prev = cur; cur = t;
                }
                return pixels;
            }
            catch (Exception) { return null; }
        }

        // Decodes a grey or YCbCr JPEG into rows bottom-up (Unity's order). Null when it cannot.
        public static Color32[] DecodeJpeg(byte[] data, out int width, out int height)
        {
            width = height = 0;
            try
            {
                if (data == null || data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8) return null;
                JpegDecoder decoder = new JpegDecoder();
                decoder.SetInput(data);
                decoder.Identify();
                int w = decoder.Width, h = decoder.Height, n = decoder.NumberOfComponents;
                if (w <= 0 || h <= 0 || (n != 1 && n != 3)) return null;
                JpegPlanes planes = new JpegPlanes { Width = w, Height = h, Planes = new byte[n][] };
                for (int c = 0; c < n; c++) planes.Planes[c] = new byte[w * h];
                decoder.SetOutputWriter(planes);
                decoder.Decode();
                Color32[] pixels = new Color32[w * h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int i = y * w + x;
                        float l = planes.Planes[0][i];
                        float cb = n == 3 ? planes.Planes[1][i] - 128f : 0f, cr = n == 3 ? planes.Planes[2][i] - 128f : 0f;
                        pixels[(h - 1 - y) * w + x] = new Color32(Byte(l + 1.402f * cr), Byte(l - 0.344136f * cb - 0.714136f * cr), Byte(l + 1.772f * cb), 255);
                    }
                width = w; height = h;
                return pixels;
            }
            catch (Exception) { return null; }
        }
        static byte Byte(float v) { return (byte)Math.Clamp((int)Math.Round(v), 0, 255); }

        // The decoder's 8x8 blocks of samples (rows top-down), one plane per component.
        sealed class JpegPlanes : JpegBlockOutputWriter
        {
            public int Width, Height;
            public byte[][] Planes;
            public override void WriteBlock(ref short block, int component, int x, int y)
            {
                for (int j = 0; j < 8 && y + j < Height; j++)
                    for (int i = 0; i < 8 && x + i < Width; i++)
                        Planes[component][(y + j) * Width + x + i] = (byte)Math.Clamp((int)Unsafe.Add(ref block, j * 8 + i), 0, 255);
            }
        }

        // A PNG (RGBA, 8 bits) of pixels stored bottom-up.
        public static byte[] EncodePng(Color32[] pixels, int width, int height)
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            byte[] ihdr = new byte[13];
            PutBigEndian(ihdr, 0, width); PutBigEndian(ihdr, 4, height);
            ihdr[8] = 8; ihdr[9] = 6;
            WriteChunk(png, "IHDR", ihdr);
            MemoryStream zdata = new MemoryStream();
            using (ZLibStream z = new ZLibStream(zdata, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[width * 4 + 1];
                for (int y = height - 1; y >= 0; y--)
                {
                    row[0] = 0;
                    for (int x = 0; x < width; x++)
                    {
                        Color32 c = pixels[y * width + x];
                        row[1 + x * 4] = c.r; row[2 + x * 4] = c.g; row[3 + x * 4] = c.b; row[4 + x * 4] = c.a;
                    }
                    z.Write(row, 0, row.Length);
                }
            }
            WriteChunk(png, "IDAT", zdata.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void PutBigEndian(byte[] d, int o, int v) { d[o] = (byte)(v >> 24); d[o + 1] = (byte)(v >> 16); d[o + 2] = (byte)(v >> 8); d[o + 3] = (byte)v; }
        static void WriteChunk(Stream s, string type, byte[] body)
        {
            byte[] len = new byte[4]; PutBigEndian(len, 0, body.Length);
            s.Write(len, 0, 4);
            byte[] head = System.Text.Encoding.ASCII.GetBytes(type);
            s.Write(head, 0, 4);
            s.Write(body, 0, body.Length);
            uint crc = Crc(Crc(0xFFFFFFFFu, head), body) ^ 0xFFFFFFFFu;
            byte[] c = new byte[4]; PutBigEndian(c, 0, (int)crc);
            s.Write(c, 0, 4);
        }
        static uint[] s_CrcTable;
        static uint Crc(uint crc, byte[] bytes)
        {
            if (s_CrcTable == null)
            {
                uint[] t = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                s_CrcTable = t;
            }
            foreach (byte b in bytes) crc = s_CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        // A baseline JPEG (YCbCr, no subsampling) that keeps each 8x8 block's mean colour.
        public static byte[] EncodeJpeg(Color32[] pixels, int width, int height)
        {
            // Unity's EncodeToJPG keeps the detail inside each 8x8 block and takes a quality
            // setting; this stub writes only each block's mean colour and has no quality setting.
            MemoryStream o = new MemoryStream();
            Action<int> b = v => o.WriteByte((byte)v);
            Action<int> w = v => { b(v >> 8); b(v & 0xFF); };
            w(0xFFD8);
            // Quantisation table 0: all ones.
            w(0xFFDB); w(67); b(0); for (int i = 0; i < 64; i++) b(1);
            w(0xFFC0); w(17); b(8); w(height); w(width); b(3);
            for (int c = 1; c <= 3; c++) { b(c); b(0x11); b(0); }
            // DC table: the standard luminance DC table; AC table: only end-of-block.
            byte[] dcCounts = { 0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
            w(0xFFC4); w(3 + 16 + 12); b(0x00); foreach (byte c in dcCounts) b(c); for (int i = 0; i < 12; i++) b(i);
            w(0xFFC4); w(3 + 16 + 1); b(0x10); b(1); for (int i = 1; i < 16; i++) b(0); b(0x00);
            w(0xFFDA); w(12); b(3); for (int c = 1; c <= 3; c++) { b(c); b(0x00); } b(0); b(63); b(0);
            // DC codes of the standard table by category.
            int[] dcCode = { 0x00, 0x02, 0x03, 0x04, 0x05, 0x06, 0x0E, 0x1E, 0x3E, 0x7E, 0xFE, 0x1FE };
            int[] dcLen = { 2, 3, 3, 3, 3, 3, 4, 5, 6, 7, 8, 9 };
            int bitBuf = 0, bitCount = 0;
            Action<int, int> put = (code, len) =>
            {
                for (int i = len - 1; i >= 0; i--)
                {
                    bitBuf = (bitBuf << 1) | ((code >> i) & 1); bitCount++;
                    if (bitCount == 8) { o.WriteByte((byte)bitBuf); if (bitBuf == 0xFF) o.WriteByte(0); bitBuf = 0; bitCount = 0; }
                }
            };
            int[] pred = new int[3];
            int bw = (width + 7) / 8, bh = (height + 7) / 8;
            for (int by = 0; by < bh; by++)
                for (int bx = 0; bx < bw; bx++)
                {
                    double[] sum = new double[3];
                    for (int y = 0; y < 8; y++)
                        for (int x = 0; x < 8; x++)
                        {
                            int px = Math.Min(bx * 8 + x, width - 1), py = Math.Min(by * 8 + y, height - 1);
                            Color32 c = pixels.Length == 0 ? new Color32(0, 0, 0, 255) : pixels[(height - 1 - py) * width + px];
                            sum[0] += 0.299 * c.r + 0.587 * c.g + 0.114 * c.b - 128;
                            sum[1] += -0.168736 * c.r - 0.331264 * c.g + 0.5 * c.b;
                            sum[2] += 0.5 * c.r - 0.418688 * c.g - 0.081312 * c.b;
                        }
                    for (int c = 0; c < 3; c++)
                    {
                        int dc = (int)Math.Round(sum[c] / 8.0);
                        int diff = dc - pred[c]; pred[c] = dc;
                        int mag = Math.Abs(diff), cat = 0;
                        while (mag >> cat != 0) cat++;
                        put(dcCode[cat], dcLen[cat]);
                        if (cat > 0) put(diff >= 0 ? diff : diff + (1 << cat) - 1, cat);
                        put(0, 1); // end of block
                    }
                }
            if (bitCount > 0) put((1 << (8 - bitCount)) - 1, 8 - bitCount);
            w(0xFFD9);
            return o.ToArray();
        }
    }
}
