// Stand-in for the rest of HTMLEngine's core that the game's copy (src/HTMLEngine_U) names: pooled
// objects and the reader that walks HTML-ish text as runs of text and tags.
using System.Text;

namespace HTMLEngine
{
    // What the engine keeps in its pools.
    internal abstract class PoolableObject
    {
    }
}

namespace HTMLEngine.Core
{
    internal sealed class Reader : PoolableObject
    {
        readonly string m_Html;
        int m_Pos;

        public Reader(string html)
        {
            m_Html = html ?? "";
        }

        public bool IsEof
        {
            get { return m_Pos >= m_Html.Length; }
        }

        // A tag comes next: '<' with its '>' further on.
        public bool IsOnTag
        {
            get { return m_Html[m_Pos] == '<' && m_Html.IndexOf('>', m_Pos) > m_Pos; }
        }

        // The next tag's name in lower case ("/p" for a closing one); its attributes are passed over.
        public string ReadTag()
        {
            int end = m_Html.IndexOf('>', m_Pos);
            string inner = m_Html.Substring(m_Pos + 1, end - m_Pos - 1).Trim();
            m_Pos = end + 1;
            int nameEnd = 0;
            while (nameEnd < inner.Length && !char.IsWhiteSpace(inner[nameEnd]) && inner[nameEnd] != '=' && (inner[nameEnd] != '/' || nameEnd == 0))
                ++nameEnd;
            return inner.Substring(0, nameEnd).ToLowerInvariant();
        }

        // The text up to the next tag, its entities decoded.
        public string ReadText()
        {
            var text = new StringBuilder();
            while (!IsEof && (text.Length == 0 || !IsOnTag))
            {
                char c = m_Html[m_Pos++];
                int semi = c == '&' ? m_Html.IndexOf(';', m_Pos) : -1;
                string entity = semi > m_Pos && semi - m_Pos <= 5 ? m_Html.Substring(m_Pos, semi - m_Pos) : null;
                string decoded = Entity(entity);
                if (decoded != null)
                {
                    text.Append(decoded);
                    m_Pos = semi + 1;
                }
                else
                {
                    text.Append(c);
                }
            }
            return text.ToString();
        }

        static string Entity(string name)
        {
            switch (name)
            {
                case "lt": return "<";
                case "gt": return ">";
                case "amp": return "&";
                case "quot": return "\"";
                case "nbsp": return " ";
                default: return null;
            }
        }
    }
}
