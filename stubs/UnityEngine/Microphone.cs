// Stand-in for UnityEngine.Microphone: one default device that records what the host fed it (silence when nothing) into a clip.
namespace UnityEngine
{
    public static class Microphone
    {
        // Samples the host feeds the device, at inputFrequency (0: the recording's own); a recording
        // starts with them.
        internal static float[] input;
        internal static int inputFrequency;

        static AudioClip s_Clip;

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            if (input != null)
            {
                double step = inputFrequency > 0 ? (double)inputFrequency / frequency : 1.0;
                var recorded = new float[System.Math.Min((int)(input.Length / step), s_Clip.samples)];
                for (int i = 0; i < recorded.Length; ++i)
                    recorded[i] = input[(int)(i * step)];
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
