// Stand-in for UnityEngine.TextAsset's bytes: the asset's content as UTF-8, as its text was read.
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset
    {
        public byte[] bytes
        {
            get { return text == null ? new byte[0] : Encoding.UTF8.GetBytes(text); }
        }
    }
}
