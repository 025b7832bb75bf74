// Stand-in for Unity's asset bundle reader: Unity is not available here; this opens the bundle container (UnityFS with no or LZ4 compression, UnityRaw) far enough to see which names it holds. LZMA data cannot be read here.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    internal static partial class BundleData
    {
        // The bundle's data with its blocks decompressed, or null when it cannot be read here.
        public static byte[] Readable(byte[] d)
        {
            try
            {
                if (d == null || d.Length < 16) return null;
                string sig = ReadString(d, 0, out int pos);
                if (sig == "UnityRaw") return d;
                if (sig != "UnityFS") return null;
                pos += 4; // format version
                ReadString(d, pos, out pos); ReadString(d, pos, out pos);
                long size = BE64(d, pos); pos += 8;
                int cInfo = BE32(d, pos), uInfo = BE32(d, pos + 4), flags = BE32(d, pos + 8); pos += 12;
                int version = BE32(d, sig.Length + 1);
                if (version >= 7) pos = (pos + 15) & ~15;
                bool infoAtEnd = (flags & 0x80) != 0;
                int infoPos = infoAtEnd ? (int)(d.Length - cInfo) : pos;
                byte[] info = Decompress(d, infoPos, cInfo, uInfo, flags & 0x3F);
                if (info == null) return null;
                int dataPos = infoAtEnd ? pos : pos + cInfo;
                if ((flags & 0x200) != 0) dataPos = (dataPos + 15) & ~15;
                int count = BE32(info, 16), ip = 20;
                MemoryStream output = new MemoryStream();
                for (int i = 0; i < count; i++)
                {
                    int usize = BE32(info, ip), csize = BE32(info, ip + 4), bflags = (info[ip + 8] << 8) | info[ip + 9];
                    ip += 10;
                    byte[] block = Decompress(d, dataPos, csize, usize, bflags & 0x3F);
                    if (block == null) return null;
                    output.Write(block, 0, block.Length);
                    dataPos += csize;
                }
                return output.ToArray();
            }
            catch (Exception) { return null; }
        }

        static string ReadString(byte[] d, int start, out int next)
        {
            int end = Array.IndexOf(d, (byte)0, start);
            if (end < 0) end = d.Length;
            next = end + 1;
            return Encoding.ASCII.GetString(d, start, end - start);
        }
        static int BE32(byte[] d, int o) { return (d[o] << 24) | (d[o + 1] << 16) | (d[o + 2] << 8) | d[o + 3]; }
        static long BE64(byte[] d, int o) { return ((long)(uint)BE32(d, o) << 32) | (uint)BE32(d, o + 4); }

        static byte[] Decompress(byte[] d, int start, int csize, int usize, int kind)
        {
            if (start < 0 || start + csize > d.Length) return null;
            if (kind == 0) { byte[] r = new byte[csize]; Array.Copy(d, start, r, 0, csize); return r; }
            if (kind == 2 || kind == 3) return Lz4(d, start, csize, usize);
            return null;
        }
        // An LZ4 block (no frame).
        static byte[] Lz4(byte[] src, int start, int length, int outSize)
        {
            byte[] dst = new byte[outSize];
            int s = start, end = start + length, o = 0;
            while (s < end)
            {
                int token = src[s++];
                int lit = token >> 4;
                if (lit == 15) { int b; do { b = src[s++]; lit += b; } while (b == 255); }
                Array.Copy(src, s, dst, o, lit); s += lit; o += lit;
                if (s >= end) break;
                int offset = src[s] | (src[s + 1] << 8); s += 2;
                int match = token & 15;
                if (match == 15) { int b; do { b = src[s++]; match += b; } while (b == 255); }
                match += 4;
                for (int i = 0; i < match; i++, o++) dst[o] = dst[o - offset];
            }
            return dst;
        }

        // Whether the name appears in the data (asset names are stored in lower case in the bundle's table).
        public static bool Holds(byte[] readable, string name)
        {
            if (readable == null || string.IsNullOrEmpty(name)) return false;
            byte[] needle = Encoding.UTF8.GetBytes(name.ToLowerInvariant());
            // Any occurrence of the lower-cased name anywhere in the bytes counts, including
            // inside a longer path or inside asset data. Unity's AssetBundle.Contains checks the
            // bundle's asset table instead.
            for (int i = 0; i + needle.Length <= readable.Length; i++)
            {
                int k = 0;
                while (k < needle.Length && (readable[i + k] | (readable[i + k] >= (byte)'A' && readable[i + k] <= (byte)'Z' ? 0x20 : 0)) == needle[k]) k++;
                if (k == needle.Length) return true;
            }
            return false;
        }
    }
}
