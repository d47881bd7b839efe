/*
 * Wraps native audio routines from the AzureMobile library: a codec that queries the size and then
 * fills the buffer (Compress, Compress_PCM, Decompress), Opus encode and decode, float/16-bit PCM
 * conversion, and denoising. Each wrapper pins its managed arrays with GCHandle so native code can
 * read or write through a raw address, calls the native routine, frees the handles, and returns
 * null when the routine reports failure. Output buffers are sized by a native size query before
 * the real call, except in the PCM conversions, which derive the size from the input length. Opus
 * encoding takes two native calls: the first encodes and reports the byte count, and the second
 * copies those bytes into a managed array.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public static class AudioCode
{
    const string IMPORT_NAME = "AzureMobile";

    /// <summary>
    /// Returns how many output bytes compressing inDataSize samples in this mode needs; Compress
    /// and Compress_PCM allocate exactly this much.
    /// </summary>
    [DllImport(IMPORT_NAME, EntryPoint = "AudioCode_CalcCompressSize")]
    private static extern uint AudioCode_CalcCompressSize(IntPtr pDataIn, uint inDataSize, int mode);

    [DllImport(IMPORT_NAME, EntryPoint = "AudioCode_Compress")]
    private static extern bool AudioCode_Compress(IntPtr pDataIn, uint offsetOfByte, uint inDataSize, IntPtr pBufferOut, ref uint outSize, int mode);

    [DllImport(IMPORT_NAME, EntryPoint = "AudioCode_Compress_PCM")]
    private static extern bool AudioCode_Compress_PCM(IntPtr pDataIn, uint offsetOfByte, uint inDataSize, IntPtr pBufferOut, ref uint outSize, int mode);

    [DllImport(IMPORT_NAME, EntryPoint = "AudioCode_CalcDecompressSize")]
    private static extern uint AudioCode_CalcDecompressSize(IntPtr pDataIn, uint inDataSize);

    [DllImport(IMPORT_NAME, EntryPoint = "AudioCode_Decompress")]
    private static extern bool AudioCode_Decompress(IntPtr pDataIn, uint inSize, IntPtr pBufferOut, ref uint outSize);

    // opus
    [DllImport(IMPORT_NAME, EntryPoint = "opus_encode_from_pcm")]
    private static extern bool opus_encode_from_pcm(IntPtr pDataIn, int offsetOfByte, int inDataSize, ref int outSize, int bitrate);
    [DllImport(IMPORT_NAME, EntryPoint = "opus_encode_from_float")]
    private static extern bool opus_encode_from_float(IntPtr pDataIn, int offsetOfByte, int inDataSize, ref int outSize, int bitrate);

    /// <summary>
    /// Despite its name, pDataIn is the destination here: the bytes produced by the preceding opus
    /// encode call are copied into it, up to inDataSize, which is the count that call reported.
    /// </summary>
    [DllImport(IMPORT_NAME, EntryPoint = "opus_get_encode_data")]
    private static extern uint opus_get_encode_data(IntPtr pDataIn, int inDataSize);

    [DllImport(IMPORT_NAME, EntryPoint = "opus_get_decode_datasize")]
    private static extern int opus_get_decode_datasize(IntPtr pDataIn, int inDataSize);

    [DllImport(IMPORT_NAME, EntryPoint = "opus_decode_to_float")]
    private static extern bool opus_decode_to_float(IntPtr pDataIn, int inSize, IntPtr pBufferOut, int outSize);

    [DllImport(IMPORT_NAME, EntryPoint = "pcm_encode_from_float")]
    private static extern bool pcm_encode_from_float(IntPtr pDataIn, int offsetOfByte, int inSize, IntPtr pBufferOut, int outSize);

    [DllImport(IMPORT_NAME, EntryPoint = "float_decode_from_pcm")]
    private static extern bool float_decode_from_pcm(IntPtr pDataIn, int inSize, IntPtr pBufferOut, int outSize);

    [DllImport(IMPORT_NAME, EntryPoint = "float_denoise")]
    private static extern void float_denoise(IntPtr pDataIn, int len, int freq, int win);


    /// <summary>
    /// Shares its name with the extern above, and C# picks between the two by parameter types.
    /// </summary>
    public static void float_denoise(float[] samples, int freq, int win)
    {
        // The native routine gets only this address and returns nothing, so any result it produces
        // lands in samples itself.
        GCHandle pDataIn = GCHandle.Alloc(samples, GCHandleType.Pinned);
        float_denoise(pDataIn.AddrOfPinnedObject(), samples.Length, freq, win);
        pDataIn.Free();
    }

    /// <summary>
    /// 对单声道的float32的信号进行压缩（letter用mode1）
    /// </summary>
    public static byte[] Compress(float[] samples, uint offsetOfByte, int mode)
    {
        GCHandle pDataIn = GCHandle.Alloc(samples, GCHandleType.Pinned);
        // The size query reads the input, so the input is pinned first; the length passed is a
        // sample count, not a byte count.
        uint outSize = AudioCode_CalcCompressSize(pDataIn.AddrOfPinnedObject(), (uint)samples.Length, mode);
        byte[] outArray = new byte[outSize];

        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        uint outSize2 = (uint)outArray.Length;

        // offsetOfByte goes to native code unchanged, while the sample count still covers the
        // whole array.
        bool bRtn = AudioCode_Compress(pDataIn.AddrOfPinnedObject(), offsetOfByte, (uint)samples.Length, pDataOut.AddrOfPinnedObject(), ref outSize2, mode);

        // Both handles are freed before the failure check, so the pinned memory is released on
        // both paths.
        pDataIn.Free();
        pDataOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    /// <summary>
    /// samples is an unmanaged pointer that the caller must keep valid for the call; only the
    /// output array is pinned here.
    /// </summary>
    public static byte[] Compress_PCM(IntPtr samples, uint offsetOfByte, uint samplesCount, int mode)
    {
        uint outSize = AudioCode_CalcCompressSize(samples, samplesCount, mode);
        byte[] outArray = new byte[outSize];

        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        uint outSize2 = (uint)outArray.Length;

        bool bRtn  = AudioCode_Compress_PCM(samples, offsetOfByte, samplesCount, pDataOut.AddrOfPinnedObject(), ref outSize2, mode);

        pDataOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    /// <summary>
    /// 对letter解压缩后的数据为float32，单声道
    /// </summary>
    public static float[] Decompress(byte[] compressedData)
    {
        GCHandle pCompress = GCHandle.Alloc(compressedData, GCHandleType.Pinned);
        // The float output is sized from the compressed stream itself, and outSize is read as a
        // count of floats.
        uint outSize = AudioCode_CalcDecompressSize(pCompress.AddrOfPinnedObject(), (uint)compressedData.Length);
        float[] outArray = new float[outSize];
        GCHandle pOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        uint outSize2 = outSize;
        bool bRtn = AudioCode_Decompress(pCompress.AddrOfPinnedObject(), (uint)compressedData.Length, pOut.AddrOfPinnedObject(), ref outSize2);

        pCompress.Free();
        pOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    public static byte[] opus_Compress_PCM(IntPtr samples, int offsetOfByte, int samplesCount, int bitrate)
    {
        int outSize = 0;
        // This call only encodes and reports outSize; no output buffer exists yet.
        bool bRtn = opus_encode_from_pcm(samples, offsetOfByte, samplesCount, ref outSize, bitrate);
        byte[] outArray = new byte[outSize];

        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        // Must follow the encode call, because it copies out the outSize bytes that the encode
        // reported.
        opus_get_encode_data(pDataOut.AddrOfPinnedObject(), outSize);

        pDataOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    public static byte[] opus_Compress_PCM(byte[] samples, int offsetOfByte, int bitrate)
    {
        int outSize = 0;
        // Two bytes per sample after the offset: a 1000-byte array with offsetOfByte 4 gives (1000
        // - 4) / 2 = 498 samples, and an odd leftover byte is dropped.
        int samplesCount = (samples.Length-offsetOfByte) / 2;
        GCHandle pDataIn = GCHandle.Alloc(samples, GCHandleType.Pinned);
        bool bRtn = opus_encode_from_pcm(pDataIn.AddrOfPinnedObject(), offsetOfByte, samplesCount, ref outSize, bitrate);
        // The input is unpinned right after encoding, because the encoded bytes are fetched
        // without it.
        pDataIn.Free();
        byte[] outArray = new byte[outSize];

        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        opus_get_encode_data(pDataOut.AddrOfPinnedObject(), outSize);

        pDataOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    public static byte[] opus_Compress_floatArray(float[] samples, int offsetOfByte, int bitrate)
    {
        int outSize = 0;
        // Division binds before subtraction, so the byte offset becomes whole floats that are then
        // subtracted: 100 floats with offsetOfByte 8 give 100 - 2 = 98 samples.
        int samplesCount = samples.Length - offsetOfByte / sizeof(float);
        GCHandle pDataIn = GCHandle.Alloc(samples, GCHandleType.Pinned);
        bool bRtn = opus_encode_from_float(pDataIn.AddrOfPinnedObject(), offsetOfByte, samplesCount, ref outSize, bitrate);
        pDataIn.Free();
        byte[] outArray = new byte[outSize];

        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        opus_get_encode_data(pDataOut.AddrOfPinnedObject(), outSize);

        pDataOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    public static float[] opus_Decompress(byte[] compressedData)
    {
        GCHandle pCompress = GCHandle.Alloc(compressedData, GCHandleType.Pinned);
        // Asks the native decoder how many floats the stream decodes to, so the output array can
        // be allocated at exactly that size.
        int outSize3 = opus_get_decode_datasize(pCompress.AddrOfPinnedObject(), compressedData.Length);

        float[] outArray = new float[outSize3];
        GCHandle pOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        int outSize = outSize3;
        bool bRtn = opus_decode_to_float(pCompress.AddrOfPinnedObject(), compressedData.Length, pOut.AddrOfPinnedObject(), outSize);

        pCompress.Free();
        pOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }

    public static byte[] float_to_pcm(float[] samples, int offsetOfByte)
    {
        int samplesCount = samples.Length - offsetOfByte / sizeof(float);
        // Two bytes per output sample; for example, 98 samples give a 196-byte array.
        byte[] outArray = new byte[samplesCount*2];
        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        GCHandle pDataIn = GCHandle.Alloc(samples, GCHandleType.Pinned);
        bool bRtn = pcm_encode_from_float(pDataIn.AddrOfPinnedObject(), offsetOfByte, samplesCount, pDataOut.AddrOfPinnedObject(), samplesCount);
        pDataIn.Free();
        pDataOut.Free();
        if(!bRtn)
        {
            return null;
        }
        return outArray;
    }

    public static float[] pcm_to_float(byte[] samples)
    {
        // Two input bytes make one float: with 9 bytes, 4 samples are converted and the last byte
        // is ignored.
        int samplesCount = samples.Length / 2;
        float[] outArray = new float[samplesCount];
        GCHandle pDataIn = GCHandle.Alloc(samples, GCHandleType.Pinned);
        GCHandle pDataOut = GCHandle.Alloc(outArray, GCHandleType.Pinned);
        bool bRtn = float_decode_from_pcm(pDataIn.AddrOfPinnedObject(), samplesCount, pDataOut.AddrOfPinnedObject(), samplesCount);
        pDataIn.Free();
        pDataOut.Free();
        if (!bRtn)
        {
            return null;
        }
        return outArray;
    }
}
