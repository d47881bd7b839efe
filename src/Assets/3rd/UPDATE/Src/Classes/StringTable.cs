/*
 * Loads a lookup table from XML text in which each child of the root has origin and translation
 * attributes, then maps strings through it. The indexer falls back to the input string, so a
 * missing entry or a table never loaded returns the text unchanged.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace PatcherSpace
{
    public class StringTable
    {
        Dictionary<string, string> m_stringMap;

        public bool LoadText(string content)
        {
            // Replaced on every call, so a failed load leaves an empty or partly filled map rather
            // than the previous one.
            m_stringMap = new Dictionary<string, string>();

            try
            {
                SecurityElement root = SecurityElement.FromString(content);
                if (null == root) return false;

                if (null != root.Children)
                {
                    foreach (SecurityElement elem in root.Children)
                    {
                        System.Object key = elem.Attributes["origin"];
                        System.Object value = elem.Attributes["translation"];

                        if (null != key && null != value)
                        {
                            m_stringMap[key.ToString()] = value.ToString();
                        }
                    }
                }
            }
            catch (XmlSyntaxException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return true;
        }

        public string this[string origin]
        {
            get
            {

                string translation;
                if (null != m_stringMap && m_stringMap.TryGetValue(origin, out translation))
                {
                    return translation;
                }

                return origin;
            }
        }
    }
}
