using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

// Stand-in for the native library's gif conversion: a gif's frames as png files beside it:
// name.gif gives name_0.png, name_1.png ... each frame drawn
// over the ones before it as the gif says.
public static partial class AFileWrapper
{
    // The number of frames written; 0 when the file is not a readable gif
    public static int gifConvertPng(string path)
    {
        try
        {
            byte[] gif = File.ReadAllBytes(path);
            string head = System.Text.Encoding.ASCII.GetString(gif, 0, 6);
            if (head != "GIF87a" && head != "GIF89a")
            {
                return 0;
            }

            int width = gif[6] | gif[7] << 8, height = gif[8] | gif[9] << 8;
            int pos = 13;
            byte[] globalTable = null;
            if ((gif[10] & 0x80) != 0)
            {
                globalTable = Slice(gif, pos, 3 << ((gif[10] & 7) + 1));
                pos += globalTable.Length;
            }

            byte[] canvas = new byte[width * height * 4];
            string outBase = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileNameWithoutExtension(path));
            int frames = 0, transparent = -1, disposal = 0;
            while (pos < gif.Length && gif[pos] != 0x3B)
            {
                byte block = gif[pos++];
                if (block == 0x21)
                {
                    if (gif[pos] == 0xF9)
                    {
                        disposal = (gif[pos + 2] >> 2) & 7;
                        transparent = (gif[pos + 2] & 1) != 0 ? gif[pos + 5] : -1;
                    }
                    pos++;
                    SubBlocks(gif, ref pos);
                    continue;
                }
                if (block != 0x2C)
                {
                    return frames;
                }

                int left = gif[pos] | gif[pos + 1] << 8, top = gif[pos + 2] | gif[pos + 3] << 8;
                int w = gif[pos + 4] | gif[pos + 5] << 8, h = gif[pos + 6] | gif[pos + 7] << 8;
                byte flags = gif[pos + 8];
                pos += 9;
                byte[] table = globalTable;
                if ((flags & 0x80) != 0)
                {
                    table = Slice(gif, pos, 3 << ((flags & 7) + 1));
                    pos += table.Length;
                }
                int minCodeSize = gif[pos++];
                byte[] indices = Lzw(SubBlocks(gif, ref pos), minCodeSize, w * h);

                byte[] before = disposal == 3 ? (byte[])canvas.Clone() : null;
                for (int i = 0; i < w * h; ++i)
                {
                    int x = left + i % w, y = top + InterlacedRow(i / w, h, (flags & 0x40) != 0);
                    int index = indices[i];
                    if (index == transparent || x >= width || y >= height || table == null || index * 3 + 2 >= table.Length)
                    {
                        continue;
                    }
                    int p = (y * width + x) * 4;
                    canvas[p] = table[index * 3];
                    canvas[p + 1] = table[index * 3 + 1];
                    canvas[p + 2] = table[index * 3 + 2];
                    canvas[p + 3] = 255;
                }
                File.WriteAllBytes(outBase + "_" + frames + ".png", Png(canvas, width, height));
                frames++;

                if (disposal == 2)
                {
                    for (int y = top; y < Math.Min(top + h, height); ++y)
                    {
                        for (int x = left; x < Math.Min(left + w, width); ++x)
                        {
                            Array.Clear(canvas, (y * width + x) * 4, 4);
                        }
                    }
                }
                else if (disposal == 3)
                {
                    canvas = before;
                }
                transparent = -1;
                disposal = 0;
            }
            return frames;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning("gifConvertPng " + path + ": " + e.Message);
            return 0;
        }
    }

    static byte[] Slice(byte[] data, int start, int length)
    {
        byte[] part = new byte[length];
        Array.Copy(data, start, part, 0, length);
        return part;
    }

    // The data of a run of sub-blocks (each a length byte then its bytes, a zero length ends them)
    static byte[] SubBlocks(byte[] gif, ref int pos)
    {
        var data = new MemoryStream();
        while (gif[pos] != 0)
        {
            data.Write(gif, pos + 1, gif[pos]);
            pos += gif[pos] + 1;
        }
        pos++;
        return data.ToArray();
    }

    // An interlaced image's rows come in four passes: every 8th from 0, every 8th from 4, every 4th from 2, every 2nd from 1
    static int InterlacedRow(int row, int height, bool interlaced)
    {
        if (!interlaced)
        {
            return row;
        }
        int[] starts = { 0, 4, 2, 1 }, steps = { 8, 8, 4, 2 };
        for (int pass = 0; pass < 4; ++pass)
        {
            int rows = (height - starts[pass] + steps[pass] - 1) / steps[pass];
            if (row < rows)
            {
                return starts[pass] + row * steps[pass];
            }
            row -= rows;
        }
        return row;
    }

    // Variable-length LZW codes, least significant bit first, with clear and end codes
    static byte[] Lzw(byte[] data, int minCodeSize, int count)
    {
        byte[] output = new byte[count];
        int clear = 1 << minCodeSize, end = clear + 1;
        int[] prefix = new int[4096];
        byte[] suffix = new byte[4096];
        var stack = new Stack<byte>();
        for (int i = 0; i < clear; ++i)
        {
            suffix[i] = (byte)i;
        }
        int codeSize = minCodeSize + 1, next = clear + 2, old = -1, bits = 0, bitCount = 0, outPos = 0, dataPos = 0;
        byte first = 0;
        while (outPos < count)
        {
            while (bitCount < codeSize && dataPos < data.Length)
            {
                bits |= data[dataPos++] << bitCount;
                bitCount += 8;
            }
            if (bitCount < codeSize)
            {
                break;
            }
            int code = bits & ((1 << codeSize) - 1);
            bits >>= codeSize;
            bitCount -= codeSize;

            if (code == clear)
            {
                codeSize = minCodeSize + 1;
                next = clear + 2;
                old = -1;
                continue;
            }
            if (code == end)
            {
                break;
            }
            if (old == -1)
            {
                first = suffix[code];
                output[outPos++] = first;
                old = code;
                continue;
            }
            int current = code;
            if (code >= next)
            {
                stack.Push(first);
                code = old;
            }
            while (code >= clear)
            {
                stack.Push(suffix[code]);
                code = prefix[code];
            }
            first = suffix[code];
            stack.Push(first);
            while (stack.Count > 0 && outPos < count)
            {
                output[outPos++] = stack.Pop();
            }
            stack.Clear();
            if (next < 4096)
            {
                prefix[next] = old;
                suffix[next] = first;
                next++;
                if (next == 1 << codeSize && codeSize < 12)
                {
                    codeSize++;
                }
            }
            old = current;
        }
        return output;
    }

    static byte[] Png(byte[] rgba, int width, int height)
    {
        var raw = new MemoryStream();
        for (int y = 0; y < height; ++y)
        {
            raw.WriteByte(0);
            raw.Write(rgba, y * width * 4, width * 4);
        }
        byte[] pixels = raw.ToArray();

        var zlib = new MemoryStream();
        zlib.WriteByte(0x78);
        zlib.WriteByte(0x9C);
        using (var deflate = new DeflateStream(zlib, CompressionMode.Compress, true))
        {
            deflate.Write(pixels, 0, pixels.Length);
        }
        uint a = 1, b = 0;
        foreach (byte p in pixels)
        {
            a = (a + p) % 65521;
            b = (b + a) % 65521;
        }
        WriteBigEndian(zlib, b << 16 | a);

        var png = new MemoryStream();
        png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
        var header = new MemoryStream();
        WriteBigEndian(header, (uint)width);
        WriteBigEndian(header, (uint)height);
        header.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
        Chunk(png, "IHDR", header.ToArray());
        Chunk(png, "IDAT", zlib.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    static void Chunk(Stream png, string type, byte[] data)
    {
        WriteBigEndian(png, (uint)data.Length);
        byte[] typeBytes = System.Text.Encoding.ASCII.GetBytes(type);
        png.Write(typeBytes, 0, 4);
        png.Write(data, 0, data.Length);
        uint crc = 0xFFFFFFFF;
        foreach (byte[] part in new[] { typeBytes, data })
        {
            foreach (byte v in part)
            {
                crc ^= v;
                for (int k = 0; k < 8; ++k)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
        }
        WriteBigEndian(png, crc ^ 0xFFFFFFFF);
    }

    static void WriteBigEndian(Stream stream, uint value)
    {
        stream.WriteByte((byte)(value >> 24));
        stream.WriteByte((byte)(value >> 16));
        stream.WriteByte((byte)(value >> 8));
        stream.WriteByte((byte)value);
    }
}
