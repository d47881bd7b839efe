// Stand-in for Mono.Xml.SecurityParser, the small XML reader Unity's runtime library makes public:
// the text read into a SecurityElement tree, as SecurityElement.FromString reads it.
using System.Security;

namespace Mono.Xml
{
    public partial class SecurityParser
    {
        SecurityElement m_Root;

        public void LoadXml(string xml)
        {
            m_Root = SecurityElement.FromString(xml);
        }

        public SecurityElement ToXml()
        {
            return m_Root;
        }
    }
}
