// Stand-in for UnityEngine.WWW and WWWForm: a request runs on a worker thread over System.Net
// (http and file URLs), and a coroutine that yields it waits until it is done; URL escaping is
// form encoding in UTF-8.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    // Yielded from a coroutine, it holds the coroutine while keepWaiting is true.
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public partial class WWW : CustomYieldInstruction
    {
        volatile bool m_Done;
        string m_Error;
        byte[] m_Bytes = new byte[0];

        // A GET; a bad URL throws here, as the callers expect.
        public WWW(string url) : this(url, (byte[])null, null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        // A POST of the bytes.
        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            WebRequest request = WebRequest.Create(url);
            ThreadPool.QueueUserWorkItem(state => Run(request, postData, headers));
        }

        public override bool keepWaiting
        {
            get { return !m_Done; }
        }

        public bool isDone
        {
            get { return m_Done; }
        }

        // Null on success; the HTTP status line or the failure's message otherwise.
        public string error
        {
            get { return m_Done ? m_Error : null; }
        }

        public byte[] bytes
        {
            get { return m_Done ? m_Bytes : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        void Run(WebRequest request, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (headers != null)
                {
                    foreach (var pair in headers)
                    {
                        if (string.Equals(pair.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                            request.ContentType = pair.Value;
                        else
                            request.Headers[pair.Key] = pair.Value;
                    }
                }
                if (postData != null)
                {
                    request.Method = "POST";
                    if (request.ContentType == null)
                        request.ContentType = "application/x-www-form-urlencoded";
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(postData, 0, postData.Length);
                }
                using (WebResponse response = request.GetResponse())
                    m_Bytes = ReadAll(response);
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                if (response != null)
                {
                    m_Error = (int)response.StatusCode + " " + response.StatusDescription;
                    m_Bytes = ReadAll(response);
                    response.Close();
                }
                else
                {
                    m_Error = e.Message;
                }
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            m_Done = true;
        }

        static byte[] ReadAll(WebResponse response)
        {
            using (Stream stream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        public static string UnEscapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }
    }

    // Fields go URL-encoded; once binary data is added, the form goes as multipart/form-data.
    public partial class WWWForm
    {
        const string Boundary = "----WWWFormBoundary7d93c1e5";

        readonly List<KeyValuePair<string, byte[]>> m_Fields = new List<KeyValuePair<string, byte[]>>();
        readonly List<bool> m_IsBinary = new List<bool>();
        bool m_Multipart;

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, byte[]>(fieldName, Encoding.UTF8.GetBytes(value)));
            m_IsBinary.Add(false);
        }

        public void AddBinaryData(string fieldName, byte[] contents)
        {
            m_Fields.Add(new KeyValuePair<string, byte[]>(fieldName, contents));
            m_IsBinary.Add(true);
            m_Multipart = true;
        }

        internal Dictionary<string, string> headers
        {
            get
            {
                var headers = new Dictionary<string, string>();
                headers["Content-Type"] = m_Multipart ? "multipart/form-data; boundary=" + Boundary : "application/x-www-form-urlencoded";
                return headers;
            }
        }

        internal byte[] data
        {
            get
            {
                var body = new MemoryStream();
                for (int i = 0; i < m_Fields.Count; ++i)
                {
                    string name = m_Fields[i].Key;
                    byte[] value = m_Fields[i].Value;
                    if (!m_Multipart)
                    {
                        string pair = (i > 0 ? "&" : string.Empty) + WWW.EscapeURL(name) + "=" + WWW.EscapeURL(Encoding.UTF8.GetString(value));
                        Write(body, pair);
                        continue;
                    }
                    Write(body, "--" + Boundary + "\r\n");
                    if (m_IsBinary[i])
                        Write(body, "Content-Disposition: form-data; name=\"" + name + "\"; filename=\"" + name + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    else
                        Write(body, "Content-Disposition: form-data; name=\"" + name + "\"\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n");
                    body.Write(value, 0, value.Length);
                    Write(body, "\r\n");
                }
                if (m_Multipart)
                    Write(body, "--" + Boundary + "--\r\n");
                return body.ToArray();
            }
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
