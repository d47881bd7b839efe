// Stand-in for the game's directory and game servers (a game's servers are not rebuilt): each
// listens on 127.0.0.1 only and serves every client that connects on a thread of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace GameServers
{
    public abstract class Server
    {
        TcpListener m_Listener;
        readonly List<TcpClient> m_Clients = new List<TcpClient>();

        // Starts listening on 127.0.0.1:port (0: a free port); returns the port.
        public int Start(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)m_Listener.LocalEndpoint).Port;
        }

        // The address it listens on.
        public string Host
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Address.ToString(); }
        }

        public void Stop()
        {
            m_Listener.Stop();
            DropClients();
        }

        // Closes every client's link.
        public void DropClients()
        {
            lock (m_Clients)
            {
                foreach (TcpClient client in m_Clients)
                    client.Close();
                m_Clients.Clear();
            }
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                client.NoDelay = true;
                lock (m_Clients)
                    m_Clients.Add(client);
                new Thread(() => Run(client)) { IsBackground = true }.Start();
            }
        }

        void Run(TcpClient client)
        {
            try
            {
                Serve(client.GetStream());
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            finally
            {
                lock (m_Clients)
                    m_Clients.Remove(client);
                client.Close();
            }
        }

        protected abstract void Serve(NetworkStream link);
    }

    // Sends DirInfo (7101) to each client as it connects: the server list and the version files,
    // each zlib-compressed, with its size before compression; a file not given goes empty.
    public sealed class DirServer : Server
    {
        public const int DirInfo = 7101;

        readonly byte[][] m_Files;

        public DirServer(string serverList, string version, string versionList, string versionExt)
        {
            m_Files = new[] { Read(serverList), Read(version), Read(versionList), Read(versionExt) };
        }

        static byte[] Read(string path)
        {
            return path == null ? new byte[0] : File.ReadAllBytes(path);
        }

        protected override void Serve(NetworkStream link)
        {
            var info = new Writer();
            foreach (byte[] file in m_Files)
                info.Octets(file.Length == 0 ? file : Packing.Zlib(file)).UInt((uint)file.Length);
            byte[] frame = info.Frame(DirInfo);
            link.Write(frame, 0, frame.Length);
            // the client closes the link once it has read it
            int type;
            byte[] payload;
            while (Reader.ReadFrame(link, out type, out payload))
            {
            }
        }
    }

    // Walks each client through sign-in: Challenge (its version and resource version), the
    // client's Response (its account and password, checked against the accounts given; a wrong
    // one closes the link), KeyExchange (a server nonce; the client answers with its own, and from
    // then on what the server sends is compressed), then answers keep-alives and echoes game data.
    public sealed class GameServer : Server
    {
        public const int Challenge = 1;
        public const int KeyExchange = 2;
        public const int Response = 3;
        public const int GameDataSend = 34;
        public const int KeepAlive = 90;

        static readonly RandomNumberGenerator s_Random = RandomNumberGenerator.Create();

        readonly Dictionary<string, string> m_Accounts;
        readonly int m_Version;
        readonly string m_ResVersion;

        public GameServer(Dictionary<string, string> accounts, int version, string resVersion)
        {
            m_Accounts = accounts;
            m_Version = version;
            m_ResVersion = resVersion;
        }

        protected override void Serve(NetworkStream link)
        {
            bool compress = false;
            Action<byte[]> send = frame =>
            {
                byte[] bytes = compress ? Packing.Block(frame) : frame;
                link.Write(bytes, 0, bytes.Length);
            };

            send(new Writer().Byte(1).UInt((uint)m_Version).Octets(m_ResVersion).Frame(Challenge));

            int type;
            byte[] payload;
            if (!Reader.ReadFrame(link, out type, out payload) || type != Response)
                return;
            var response = new Reader(payload);
            string identity = Encoding.UTF8.GetString(response.Octets());
            string password = Encoding.UTF8.GetString(response.Octets());
            string expected;
            if (!m_Accounts.TryGetValue(identity, out expected) || expected != password)
            {
                Console.WriteLine("game server: refused " + identity);
                return;
            }

            var nonce = new byte[16];
            s_Random.GetBytes(nonce);
            send(new Writer().Octets(nonce).Frame(KeyExchange));
            if (!Reader.ReadFrame(link, out type, out payload) || type != KeyExchange || new Reader(payload).Octets().Length != 16)
                return;
            compress = true;
            Console.WriteLine("game server: signed in " + identity);

            while (Reader.ReadFrame(link, out type, out payload))
            {
                if (type == KeepAlive || type == GameDataSend)
                {
                    var echo = new Writer();
                    foreach (byte b in payload)
                        echo.Byte(b);
                    send(echo.Frame(type));
                }
            }
        }
    }
}
