/*
 * Appends an r parameter holding a random integer, using '&' when the URL already has '?',
 * otherwise '?'.
 */
using System;

namespace PatcherSpace
{
    public class Utility
    {
        public static string AddRandomParamToUrl(string url)
        {
            char c = url.IndexOf('?') >= 0 ? '&' : '?';
            string r = (new Random()).Next().ToString();
            return string.Format("{0}{1}r={2}", url, c, r);
        }
    }
}
