using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class NativeTests
{
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "native-tests");

    // Same length and level, and the same wave but for the codec's phase shift of a few samples
    static void AssertSounds(float[] expected, float[] actual)
    {
        Assert.Equal(expected.Length, actual.Length);
        double best = -1, ee = 0, aa = 0;
        for (int i = 0; i < expected.Length; ++i)
        {
            ee += expected[i] * expected[i];
            aa += actual[i] * actual[i];
        }
        for (int lag = -3; lag <= 3; ++lag)
        {
            double ea = 0;
            for (int i = 3; i < expected.Length - 3; ++i)
                ea += expected[i] * actual[i + lag];
            best = Math.Max(best, ea / Math.Sqrt(ee * aa));
        }
        Assert.InRange(Math.Sqrt(aa / ee), 0.9, 1.1);
        Assert.InRange(best, 0.95, 1.0);
    }

    [Fact]
    public void VoiceRecordedFromTheMicrophoneComesBackThroughTheCodec()
    {
        const int freq = 8000;
        var voice = new float[freq];
        for (int i = 0; i < voice.Length; ++i)
            voice[i] = 0.5f * (float)Math.Sin(2 * Math.PI * 300 * i / freq);
        // the host feeds the microphone a recording of the voice, as an input file's mic event does
        Directory.CreateDirectory(Dir);
        string fed = Path.Combine(Dir, "fed.wav");
        File.WriteAllBytes(fed, (byte[])typeof(SpeechChat).GetMethod("ToWav", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
            .Invoke(null, new object[] { voice, freq }));
        Player.ReadInput(new StringReader("0.02 mic " + fed + "\n"));
        Player.Frame(1f / 30f);
        string wav = Path.Combine(Dir, "voice.wav");
        using (var lua = new LuaStart())
        {
            var chat = new GameObject("speech").AddComponent<SpeechChat>();
            Assert.True(chat.StartRecording(wav, false, freq, 1));
            Assert.NotNull(chat.StopRecording(wav, 1f, freq, 1));

            byte[] opus = SpeechChat.opus_ReadSoundData(wav, freq, 1);
            Assert.Equal(1f, chat.PlayAudio(opus, 1, freq), 3);
            AudioClip clip = chat.GetComponent<AudioSource>().clip;
            var played = new float[clip.samples];
            clip.GetData(played, 0);
            AssertSounds(voice, played);

            AssertSounds(voice, AudioCode.Decompress(SpeechChat.ReadSoundData(wav, freq)));

            // Lua compresses the recording as C# does
            Assert.True(wLua.L.DoString(string.Format(
                "local f = io.open('{0}', 'rb') packed = AudioCode.opus_Compress_PCM(f:read('*a'), 44, {1}) f:close()", wav, freq)), lua.Log);
            LuaDLL.lua_getglobal(lua.L, "packed");
            Assert.Equal(opus, ((ByteArray)Funcs.GetObj(lua.L, -1)).bytes);
            LuaDLL.lua_pop(lua.L, 1);
        }
        Microphone.input = null;
        Microphone.inputFrequency = 0;
    }

    [Fact]
    public void NativeLogLinesReachUnityDebug()
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            ANativeRuntime.Init();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            IntPtr image = AutoMove.exp_CreateBitImage(4, 4);
            Assert.False(AutoMove.exp_SaveBitImage(image, "/nonexistent/map.pbm"));
            AutoMove.exp_ReleaseBitImage(image);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Error: exp_SaveBitImage: cannot write /nonexistent/map.pbm", log.ToString());
    }

    [Fact]
    public void LocalNotificationsWaitUntilCleared()
    {
        XGPush.ClearLocalNotification();
        Assert.Equal(1, XGPush.LocalNotification("{\"title\":\"Energy is full\"}"));
        Assert.Equal(2, XGPush.LocalNotification("{\"title\":\"Guild war starts\"}"));
        Assert.Equal(2, XGPush.ClearLocalNotification());
        Assert.Equal(0, XGPush.ClearLocalNotification());
    }
}
