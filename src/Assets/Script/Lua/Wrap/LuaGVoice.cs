using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Lua的语音库GVoice：用一个常驻物体上的SpeechChat录音、压成opus发出，收到的opus数据解码播放
/// </summary>
public class LuaGVoice
{
    static SpeechChat s_speechChat = null;

    internal static LuaInterface.LuaL_Reg[] Lua_funcs = null;

    public static void Register(System.IntPtr L)
    {
        Lua_funcs = new LuaInterface.LuaL_Reg[]{
            new LuaInterface.LuaL_Reg("StartRecord", StartRecord),
            new LuaInterface.LuaL_Reg("StopRecord", StopRecord),
            new LuaInterface.LuaL_Reg("GetVolume", GetVolume),
            new LuaInterface.LuaL_Reg("Play", Play),
            new LuaInterface.LuaL_Reg("IsPlaying", IsPlaying),
            new LuaInterface.LuaL_Reg("Stop", Stop),
        };

        LuaInterface.LuaL_Reg.LuaL_SetFuncs(L, "GVoice", Lua_funcs);
    }

    static SpeechChat GetSpeechChat()
    {
        if (s_speechChat == null)
        {
            GameObject go = new GameObject("GVoice");
            GameObject.DontDestroyOnLoad(go);
            s_speechChat = go.AddComponent<SpeechChat>();
        }
        return s_speechChat;
    }

    //StartRecord(wavpath, freq, lengthsec)：开始录音，返回是否开始了
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int StartRecord(IntPtr L)
    {
        string filepath = LuaDLL.lua_tostring(L, 1);
        int freq = LuaDLL.lua_tointeger(L, 2);
        int lengthsec = LuaDLL.lua_tointeger(L, 3);
        LuaDLL.lua_pushboolean(L, GetSpeechChat().StartRecording(filepath, false, freq, lengthsec));
        return 1;
    }

    //StopRecord(wavpath, reallength, freq, lengthsec)：停止录音，录到的存成wav，返回压好的opus数据；没录到为nil
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int StopRecord(IntPtr L)
    {
        string filepath = LuaDLL.lua_tostring(L, 1);
        float reallength = LuaDLL.lua_tofloat(L, 2);
        int freq = LuaDLL.lua_tointeger(L, 3);
        int lengthsec = LuaDLL.lua_tointeger(L, 4);
        byte[] opus = null;
        if (GetSpeechChat().StopRecording(filepath, reallength, freq, lengthsec) != null)
        {
            opus = SpeechChat.opus_ReadSoundData(filepath, freq, 1);
        }
        if (opus == null)
            LuaDLL.lua_pushnil(L);
        else
            LuaDLL.lua_pushlstring(L, opus, opus.Length);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int GetVolume(IntPtr L)
    {
        string filepath = LuaDLL.lua_tostring(L, 1);
        LuaDLL.lua_pushnumber(L, GetSpeechChat().GetVolume(filepath));
        return 1;
    }

    //Play(opus数据, looptimes, freq)：返回一遍的秒数，解不出来为0
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int Play(IntPtr L)
    {
        byte[] data = LuaDLL.lua_tolstring(L, 1);
        int looptimes = LuaDLL.lua_tointeger(L, 2);
        int freq = LuaDLL.lua_tointeger(L, 3);
        LuaDLL.lua_pushnumber(L, GetSpeechChat().PlayAudio(data, looptimes, freq));
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int IsPlaying(IntPtr L)
    {
        LuaDLL.lua_pushboolean(L, s_speechChat != null && s_speechChat.isPlaying());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int Stop(IntPtr L)
    {
        if (s_speechChat != null)
            s_speechChat.StopAudio();
        return 0;
    }
}
