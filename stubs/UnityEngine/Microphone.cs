// Stand-in for UnityEngine.Microphone: one default device that records what the host fed it (silence when nothing) into a clip.
namespace UnityEngine
{
    public static class Microphone
    {
        // Samples the host feeds the device; a recording starts with them.
        internal static float[] input;

        static AudioClip s_Clip;

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            if (input != null)
            {
                var recorded = new float[System.Math.Min(input.Length, s_Clip.samples)];
                System.Array.Copy(input, recorded, recorded.Length);
                s_Clip.SetData(recorded, 0);
            }
            return s_Clip;
        }

        public static void End(string deviceName)
        {
            s_Clip = null;
        }

        public static bool IsRecording(string deviceName)
        {
            return s_Clip != null;
        }
    }
}
