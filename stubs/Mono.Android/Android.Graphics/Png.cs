// Stand-in part of Android.Graphics: reads and writes PNG files (8-bit, non-interlaced) for BitmapFactory and Bitmap.Compress.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Android.Graphics
{
    static class Png
    {
        static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        /// <summary>The bitmap, or null if the data is no PNG this reader handles.</summary>
        public static Bitmap Read(Stream stream)
        {
            if (stream == null) return null;
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            var data = ms.ToArray();
            if (data.Length < 8) return null;
            for (int i = 0; i < 8; i++) if (data[i] != Signature[i]) return null;
            int pos = 8, width = 0, height = 0, depth = 0, type = 0, interlace = 0;
            byte[] palette = null, trns = null;
            var idat = new MemoryStream();
            while (pos + 8 <= data.Length)
            {
                int len = (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
                var kind = Encoding.ASCII.GetString(data, pos + 4, 4);
                var start = pos + 8;
                if (start + len > data.Length) return null;
                if (kind == "IHDR")
                {
                    width = BE(data, start); height = BE(data, start + 4); depth = data[start + 8]; type = data[start + 9]; interlace = data[start + 12];
                }
                else if (kind == "PLTE") palette = Slice(data, start, len);
                else if (kind == "tRNS") trns = Slice(data, start, len);
                else if (kind == "IDAT") idat.Write(data, start, len);
                else if (kind == "IEND") break;
                pos = start + len + 4;
            }
            // Interlaced images, 16-bit samples and grayscale below 8 bits give null here, whereas
            // Android's BitmapFactory decodes them.
            if (width <= 0 || height <= 0 || interlace != 0 || (depth != 8 && !(type == 3 && depth < 8))) return null;
            int channels = type switch { 0 => 1, 2 => 3, 3 => 1, 4 => 2, 6 => 4, _ => 0 };
            if (channels == 0) return null;
            int bitsPerPixel = channels * depth;
            int stride = (width * bitsPerPixel + 7) / 8;
            int bpp = Math.Max(1, bitsPerPixel / 8);
            idat.Position = 0;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(raw);
            var bytes = raw.ToArray();
            if (bytes.Length < (stride + 1) * height) return null;
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var prev = new byte[stride];
            var line = new byte[stride];
            for (int y = 0; y < height; y++)
            {
                int f = bytes[y * (stride + 1)];
                Array.Copy(bytes, y * (stride + 1) + 1, line, 0, stride);
                Unfilter(f, line, prev, bpp);
                for (int x = 0; x < width; x++)
                {
                    int a = 255, r, g, b;
                    switch (type)
                    {
                        case 0: r = g = b = line[x]; if (trns != null && trns.Length >= 2 && trns[1] == r) a = 0; break;
                        // A tRNS colour key on RGB images is ignored here, so such images come out
                        // opaque, whereas Android makes the keyed colour transparent.
                        case 2: r = line[x * 3]; g = line[x * 3 + 1]; b = line[x * 3 + 2]; break;
                        case 4: r = g = b = line[x * 2]; a = line[x * 2 + 1]; break;
                        case 6: r = line[x * 4]; g = line[x * 4 + 1]; b = line[x * 4 + 2]; a = line[x * 4 + 3]; break;
                        default:
                            int per = 8 / depth, shift = 8 - depth * (x % per + 1);
                            int idx = depth == 8 ? line[x] : (line[x / per] >> shift) & ((1 << depth) - 1);
                            if (palette == null || idx * 3 + 2 >= palette.Length) return null;
                            r = palette[idx * 3]; g = palette[idx * 3 + 1]; b = palette[idx * 3 + 2];
                            if (trns != null && idx < trns.Length) a = trns[idx];
                            break;
                    }
                    bitmap.Pixels[y * width + x] = (a << 24) | (r << 16) | (g << 8) | b;
                }
                var t = prev; prev = line; line = t;
            }
            return bitmap;
        }

        static void Unfilter(int filter, byte[] line, byte[] prev, int bpp)
        {
            for (int i = 0; i < line.Length; i++)
            {
                int left = i >= bpp ? line[i - bpp] : 0, up = prev[i], upLeft = i >= bpp ? prev[i - bpp] : 0;
                int add = filter switch
                {
                    1 => left,
                    2 => up,
                    3 => (left + up) / 2,
                    4 => Paeth(left, up, upLeft),
                    _ => 0,
                };
                line[i] = (byte)(line[i] + add);
            }
        }

        static int Paeth(int a, int b, int c)
        {
            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }

        static int BE(byte[] d, int i) => (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3];
        static byte[] Slice(byte[] d, int start, int len) { var r = new byte[len]; Array.Copy(d, start, r, 0, len); return r; }

        public static void Write(Bitmap bitmap, Stream stream)
        {
            stream.Write(Signature, 0, 8);
            var ihdr = new byte[13];
            WriteBE(ihdr, 0, bitmap.Width); WriteBE(ihdr, 4, bitmap.Height);
            ihdr[8] = 8; ihdr[9] = 6;
            Chunk(stream, "IHDR", ihdr);
            var raw = new MemoryStream();
            for (int y = 0; y < bitmap.Height; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < bitmap.Width; x++)
                {
                    var p = bitmap.Pixels[y * bitmap.Width + x];
                    raw.WriteByte((byte)(p >> 16)); raw.WriteByte((byte)(p >> 8)); raw.WriteByte((byte)p); raw.WriteByte((byte)(p >> 24));
                }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) { raw.Position = 0; raw.CopyTo(zs); }
            Chunk(stream, "IDAT", z.ToArray());
            Chunk(stream, "IEND", new byte[0]);
        }

        static void WriteBE(byte[] d, int i, int v) { d[i] = (byte)(v >> 24); d[i + 1] = (byte)(v >> 16); d[i + 2] = (byte)(v >> 8); d[i + 3] = (byte)v; }

        static void Chunk(Stream s, string kind, byte[] body)
        {
            var len = new byte[4]; WriteBE(len, 0, body.Length); s.Write(len, 0, 4);
            var k = Encoding.ASCII.GetBytes(kind);
            s.Write(k, 0, 4); s.Write(body, 0, body.Length);
            uint crc = Crc(Crc(0xFFFFFFFF, k), body) ^ 0xFFFFFFFF;
            var c = new byte[4]; WriteBE(c, 0, (int)crc); s.Write(c, 0, 4);
        }

        static uint[] s_table;
        static uint Crc(uint crc, byte[] buf)
        {
            if (s_table == null)
            {
                var t = new uint[256];
                for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; t[n] = c; }
                s_table = t;
            }
            foreach (var b in buf) crc = s_table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc;
        }
    }
}
