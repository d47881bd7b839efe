using System;
using System.IO;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;

// 语音聊天：麦克风录音存成 wav 文件（16 位 PCM 单声道），读出后用 AudioCode 压缩（AMR 或 opus）发出；
// 收到的 opus 数据解码后在本物体的 AudioSource 上播放
public class SpeechChat : MonoBehaviour
{
    const int WAV_HEADER_SIZE = 44;
    const int AMR_FREQUENCY = 8000;

    AudioClip m_recordClip;
    AudioSource m_source;
    float m_playEndTime;
    float m_factor = 1f;            // 录音音量放大倍数，由 Lua 给出
    int m_luaCallback = LUAREF.LUA_NOREF;

    // Lua 的回调表
    public void SetLuaCallback(int luaRef)
    {
        if (m_luaCallback != LUAREF.LUA_NOREF && wLua.L != null)
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, m_luaCallback);
        m_luaCallback = luaRef;
    }

    // 调回调表的 GetFactor(tbl) 取录音放大倍数；取到数值返回 true
    public bool CallLuaForFactor()
    {
        if (m_luaCallback == LUAREF.LUA_NOREF || wLua.L == null)
            return false;
        IntPtr L = wLua.L.L;
        int top = LuaDLL.lua_gettop(L);
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_luaCallback);
        LuaDLL.lua_getfield(L, -1, "GetFactor");
        bool got = false;
        if (LuaDLL.lua_isfunction(L, -1))
        {
            LuaDLL.lua_pushvalue(L, -2);
            if (wLua.L.PCall(1, 1) && LuaDLL.lua_isnumber(L, -1))
            {
                m_factor = (float)LuaDLL.lua_tonumber(L, -1);
                got = true;
            }
        }
        LuaDLL.lua_settop(L, top);
        return got;
    }

    public bool StartRecording(string filepath, bool linstmode, int freq, int lengthsec)
    {
        if (Microphone.IsRecording(null))
            Microphone.End(null);
        m_recordClip = Microphone.Start(null, linstmode, lengthsec, freq);
        return m_recordClip != null;
    }

    // 取录到的前 reallength 秒，写成 wav 文件，返回文件内容；没在录音返回 null
    public byte[] StopRecording(string filepath, float reallength, int freq, int lengthsec)
    {
        if (m_recordClip == null || !Microphone.IsRecording(null))
            return null;
        int count = Mathf.Clamp((int)(reallength * freq), 0, Math.Min(lengthsec * freq, m_recordClip.samples));
        var samples = new float[count];
        m_recordClip.GetData(samples, 0);
        Microphone.End(null);
        m_recordClip = null;
        for (int i = 0; i < count; ++i)
            samples[i] = Mathf.Clamp(samples[i] * m_factor, -1f, 1f);
        byte[] wav = ToWav(samples, freq);
        return WriteFile(wav, filepath) ? wav : null;
    }

    // wav 文件的音量（采样绝对值的最大值，0~1）
    public float GetVolume(string filepath)
    {
        byte[] wav = ReadFile(filepath);
        if (wav == null)
            return 0f;
        float peak = 0f;
        for (int i = WAV_HEADER_SIZE; i + 1 < wav.Length; i += 2)
            peak = Math.Max(peak, Math.Abs(BitConverter.ToInt16(wav, i) / 32768f));
        return peak;
    }

    // 播放 opus 数据 looptimes 遍，返回一遍的秒数；解不出来返回 0
    public float PlayAudio(byte[] filepath, int looptimes, int freq)
    {
        if (filepath == null || filepath.Length == 0)
            return 0f;
        float[] samples = AudioCode.opus_Decompress(filepath);
        if (samples == null || samples.Length == 0)
            return 0f;
        AudioClip clip = AudioClip.Create("speech", samples.Length, 1, freq, false);
        clip.SetData(samples, 0);
        if (m_source == null)
            m_source = gameObject.GetComponent<AudioSource>() ?? gameObject.AddComponent<AudioSource>();
        m_source.clip = clip;
        m_source.loop = looptimes != 1;
        m_source.Play();
        m_playEndTime = Time.time + clip.length * Math.Max(looptimes, 1);
        return clip.length;
    }

    public bool isPlaying()
    {
        return m_source != null && m_source.isPlaying;
    }

    public void StopAudio()
    {
        if (m_source != null)
            m_source.Stop();
    }

    void Update()
    {
        if (isPlaying() && Time.time >= m_playEndTime)
            m_source.Stop();
    }

    void OnDestroy()
    {
        SetLuaCallback(LUAREF.LUA_NOREF);
    }

    // wav 文件压成 AMR（只有 8000Hz）
    public static byte[] ReadSoundData(string filepath, int freq)
    {
        if (freq != AMR_FREQUENCY)
        {
            Debug.LogWarning("SpeechChat.ReadSoundData: AMR needs " + AMR_FREQUENCY + "Hz, not " + freq);
            return null;
        }
        byte[] wav = ReadFile(filepath);
        if (wav == null || wav.Length <= WAV_HEADER_SIZE)
            return null;
        GCHandle pcm = GCHandle.Alloc(wav, GCHandleType.Pinned);
        try
        {
            return AudioCode.Compress_PCM(pcm.AddrOfPinnedObject(), WAV_HEADER_SIZE, (uint)((wav.Length - WAV_HEADER_SIZE) / 2), (int)AudioCodeMode.MR122);
        }
        finally
        {
            pcm.Free();
        }
    }

    // wav 文件压成 opus，码率按采样率和声道数
    public static byte[] opus_ReadSoundData(string filepath, int freq, int numberOfChannels)
    {
        byte[] wav = ReadFile(filepath);
        if (wav == null || wav.Length <= WAV_HEADER_SIZE)
            return null;
        return AudioCode.opus_Compress_PCM(wav, WAV_HEADER_SIZE, freq * Math.Max(numberOfChannels, 1));
    }

    public static bool WriteFile(byte[] bytes, string filepath)
    {
        if (bytes == null || string.IsNullOrEmpty(filepath))
            return false;
        try
        {
            string dir = Path.GetDirectoryName(filepath);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(filepath, bytes);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("SpeechChat.WriteFile " + filepath + ": " + e.Message);
            return false;
        }
    }

    public static byte[] ReadFile(string filepath)
    {
        if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            return null;
        try
        {
            return File.ReadAllBytes(filepath);
        }
        catch (IOException e)
        {
            Debug.LogWarning("SpeechChat.ReadFile " + filepath + ": " + e.Message);
            return null;
        }
    }

    // 清掉目录里的文件和子目录，目录本身留着（没有就建）
    public static bool EmptyFolder(string folderpath)
    {
        try
        {
            Directory.CreateDirectory(folderpath);
            foreach (string file in Directory.GetFiles(folderpath))
                File.Delete(file);
            foreach (string dir in Directory.GetDirectories(folderpath))
                Directory.Delete(dir, true);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("SpeechChat.EmptyFolder " + folderpath + ": " + e.Message);
            return false;
        }
    }

    // 16 位 PCM 单声道 wav
    static byte[] ToWav(float[] samples, int freq)
    {
        var stream = new MemoryStream(WAV_HEADER_SIZE + samples.Length * 2);
        var writer = new BinaryWriter(stream);
        writer.Write(new[] { 'R', 'I', 'F', 'F' });
        writer.Write(36 + samples.Length * 2);
        writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
        writer.Write(16);
        writer.Write((short)1);
        writer.Write((short)1);
        writer.Write(freq);
        writer.Write(freq * 2);
        writer.Write((short)2);
        writer.Write((short)16);
        writer.Write(new[] { 'd', 'a', 't', 'a' });
        writer.Write(samples.Length * 2);
        foreach (float s in samples)
            writer.Write((short)(s * 32767f));
        writer.Flush();
        return stream.ToArray();
    }
}
