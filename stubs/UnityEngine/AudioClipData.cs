// Stand-in for UnityEngine.AudioClip's sample data: a clip made by script keeps its samples.
namespace UnityEngine
{
    public sealed partial class AudioClip
    {
        float[] m_Data;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_Data = new float[lengthSamples * channels] };
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            if (m_Data == null)
                return false;
            int n = System.Math.Max(0, System.Math.Min(data.Length, m_Data.Length - offsetSamples * channels));
            System.Array.Copy(m_Data, offsetSamples * channels, data, 0, n);
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            if (m_Data == null)
                return false;
            int n = System.Math.Max(0, System.Math.Min(data.Length, m_Data.Length - offsetSamples * channels));
            System.Array.Copy(data, 0, m_Data, offsetSamples * channels, n);
            return true;
        }
    }
}
