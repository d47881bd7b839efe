// Stand-in for UnityEngine.WWW: the URL escaping the scripts call (form encoding, UTF-8).
using System.Net;

namespace UnityEngine
{
    public partial class WWW
    {
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        public static string UnEscapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }
    }
}
