// Stand-in for the game's HTTP servers (program version, announcement, installer, resource
// patches, BI logs): a static file server over one folder, on 127.0.0.1 only. GET and HEAD send
// the file the path names (the query is ignored), from the byte a Range header asks for; a POST's
// body is read and answered with an empty 200. Each request line is kept in Requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace GameServers
{
    public sealed class HttpServer : Server
    {
        // The folder shipped beside the program: stubs/GameServers/www.
        public static readonly string Www = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www");

        readonly string m_Root;
        readonly List<string> m_Requests = new List<string>();

        public HttpServer(string root)
        {
            m_Root = Path.GetFullPath(root).TrimEnd('/');
        }

        public string[] Requests
        {
            get
            {
                lock (m_Requests)
                    return m_Requests.ToArray();
            }
        }

        protected override void Serve(NetworkStream link)
        {
            string[] head = ReadHead(link);
            if (head == null || head.Length == 0)
                return;
            lock (m_Requests)
                m_Requests.Add(head[0]);
            string[] request = head[0].Split(' ');
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i < head.Length; ++i)
            {
                int colon = head[i].IndexOf(':');
                if (colon > 0)
                    headers[head[i].Substring(0, colon).Trim()] = head[i].Substring(colon + 1).Trim();
            }

            string value;
            if (request[0] == "POST")
            {
                if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                    Send(link, "HTTP/1.1 100 Continue\r\n\r\n");
                long length = headers.TryGetValue("Content-Length", out value) ? long.Parse(value) : 0;
                var buffer = new byte[4096];
                for (int read; length > 0 && (read = link.Read(buffer, 0, (int)Math.Min(buffer.Length, length))) > 0;)
                    length -= read;
                Send(link, "HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                return;
            }

            string target = request.Length > 1 ? request[1] : "/";
            int query = target.IndexOf('?');
            string path = Uri.UnescapeDataString(query < 0 ? target : target.Substring(0, query));
            string file = Path.GetFullPath(Path.Combine(m_Root, path.TrimStart('/')));
            if ((request[0] != "GET" && request[0] != "HEAD") || !file.StartsWith(m_Root + "/", StringComparison.Ordinal) || !File.Exists(file))
            {
                Send(link, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                return;
            }

            byte[] content = File.ReadAllBytes(file);
            long from = 0;
            bool partial = headers.TryGetValue("Range", out value) && value.StartsWith("bytes=", StringComparison.Ordinal)
                && long.TryParse(value.Substring(6).Split('-')[0], out from);
            if (partial && from >= content.Length)
            {
                Send(link, "HTTP/1.1 416 Range Not Satisfiable\r\nContent-Range: bytes */" + content.Length
                    + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                return;
            }
            var response = new StringBuilder(partial ? "HTTP/1.1 206 Partial Content\r\n" : "HTTP/1.1 200 OK\r\n");
            if (partial)
                response.Append("Content-Range: bytes " + from + "-" + (content.Length - 1) + "/" + content.Length + "\r\n");
            response.Append("Content-Length: " + (content.Length - from) + "\r\nAccept-Ranges: bytes\r\n");
            response.Append("Content-Type: application/octet-stream\r\nConnection: close\r\n\r\n");
            Send(link, response.ToString());
            if (request[0] == "GET")
                link.Write(content, (int)from, (int)(content.Length - from));
        }

        // The request line and header lines, up to the blank line.
        static string[] ReadHead(Stream link)
        {
            var bytes = new MemoryStream();
            int b, matched = 0;
            while (matched < 4 && (b = link.ReadByte()) >= 0)
            {
                bytes.WriteByte((byte)b);
                matched = b == (matched % 2 == 0 ? '\r' : '\n') ? matched + 1 : (b == '\r' ? 1 : 0);
            }
            if (matched < 4)
                return null;
            string text = Encoding.UTF8.GetString(bytes.ToArray());
            return text.Substring(0, text.Length - 4).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        static void Send(Stream link, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            link.Write(bytes, 0, bytes.Length);
        }
    }
}
