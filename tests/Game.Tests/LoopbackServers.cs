using System;
using System.Collections;
using System.IO;
using System.Security;
using GameServers;

// The server stand-ins on free ports, so the tests run beside the program's own: the HTTP
// server, started once, serves a copy of the shipped www folder whose files name its port, and
// the client's config (as PlatformConfig keeps it) is pointed at it and at the directory server.
static class LoopbackServers
{
    // The HTTP server's address in the shipped config and served files.
    const string Shipped = "127.0.0.1:29180";

    static readonly object s_Lock = new object();
    static HttpServer s_Http;
    static string s_Www;
    static string s_Url;

    public static HttpServer Http
    {
        get { Start(); return s_Http; }
    }

    // The served folder.
    public static string Www
    {
        get { Start(); return s_Www; }
    }

    // http://127.0.0.1:port
    public static string Url
    {
        get { Start(); return s_Url; }
    }

    public static void Start()
    {
        lock (s_Lock)
        {
            if (s_Http != null)
                return;
            string www = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var http = new HttpServer(www);
            string address = "127.0.0.1:" + http.Start(0);
            foreach (string file in Directory.GetFiles(HttpServer.Www, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(www, file.Substring(HttpServer.Www.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                if (file.EndsWith(".xml", StringComparison.Ordinal))
                    File.WriteAllText(copy, File.ReadAllText(file).Replace(Shipped, address));
                else
                    File.Copy(file, copy);
            }
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(www, true);
            foreach (string tag in new[] { "program_get_version", "bi_log", "resource_update" })
                Point(tag, (name, value) => value.Replace(Shipped, address));
            s_Www = www;
            s_Url = "http://" + address;
            s_Http = http;
        }
    }

    // Starts the directory server on a free port, where the client's config then names it.
    public static int StartDir(DirServer server)
    {
        int port = server.Start(0);
        Point("dir_server", (name, value) => name == "port" ? port.ToString() : value);
        return port;
    }

    // The config's element of tag, each attribute given the value point makes of its name and value.
    static void Point(string tag, Func<string, string, string> point)
    {
        SecurityElement config = PlatformConfig.GetConfig(tag);
        Hashtable attributes = config.Attributes;
        foreach (string name in new ArrayList(attributes.Keys))
            attributes[name] = point(name, attributes[name].ToString());
        config.Attributes = attributes;
    }
}
