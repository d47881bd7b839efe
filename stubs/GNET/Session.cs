// Stand-in for GNET's session: one TCP link of a NetClient. It connects in the background,
// sends protocols, and (read on PollIO's thread) runs what comes in through its input security
// filter and hands each whole protocol to its client.
using System;
using System.Net.Sockets;
using GNET.Common;
using GNET.Common.Security;

namespace GNET.IO
{
    public class Session
    {
        static int s_lastId;

        readonly NetClient m_client;
        readonly Socket m_socket;
        readonly object m_lock = new object();
        readonly OctetsStream m_input = new OctetsStream();
        readonly byte[] m_readBuffer = new byte[16384];
        Security m_isec;
        bool m_connected;
        bool m_closed;

        public readonly int ID;

        Session(NetClient client)
        {
            m_client = client;
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_socket.NoDelay = true;
            ID = System.Threading.Interlocked.Increment(ref s_lastId);
        }

        internal Socket Socket
        {
            get { return m_socket; }
        }

        internal static Session Connect(NetClient client)
        {
            Session session = new Session(client);
            try
            {
                session.m_socket.BeginConnect(client.HostName, client.Port, session.OnConnected, null);
            }
            catch (Exception)
            {
                session.m_closed = true;
                session.m_socket.Close();
                client.OnAbortSession(session);
            }
            return session;
        }

        void OnConnected(IAsyncResult result)
        {
            try
            {
                m_socket.EndConnect(result);
            }
            catch (Exception)
            {
                lock (m_lock)
                    m_closed = true;
                m_socket.Close();
                m_client.OnAbortSession(this);
                return;
            }
            lock (m_lock)
            {
                if (m_closed)
                {
                    m_socket.Close();
                    return;
                }
                m_connected = true;
            }
            m_client.OnAddSession(this);
            PollIO.Add(this);
        }

        // From now on what comes in passes through sec first.
        internal void SetISecurity(Security sec)
        {
            lock (m_lock)
                m_isec = sec;
        }

        internal bool Send(Protocol protocol)
        {
            Octets frame = protocol.Encode();
            lock (m_lock)
            {
                if (!m_connected || m_closed)
                    return false;
                try
                {
                    m_socket.Send(frame.buffer(), 0, frame.size(), SocketFlags.None);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // Reads what has come (PollIO's thread); false when the link is gone or its data is bad.
        internal bool Receive()
        {
            try
            {
                int n = m_socket.Receive(m_readBuffer);
                if (n <= 0)
                    return false;
                Octets data = new Octets(m_readBuffer, 0, n);
                lock (m_lock)
                {
                    if (m_isec != null)
                        data = m_isec.Update(data);
                }
                m_input.insert(data.buffer(), 0, data.size());
                Protocol protocol;
                while (!m_closed && (protocol = Protocol.Decode(m_input)) != null)
                    m_client.OnRecvProtocol(this, protocol);
                m_input.erase(m_input.position);
                m_input.position = 0;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Closes the link; the client hears of it once (byPeer: the other end closed it).
        internal void Close(bool byPeer)
        {
            bool wasConnected;
            lock (m_lock)
            {
                if (m_closed)
                    return;
                m_closed = true;
                wasConnected = m_connected;
            }
            PollIO.Remove(this);
            try
            {
                if (wasConnected)
                    m_socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            m_socket.Close();
            if (!wasConnected)
                return;
            if (byPeer)
                m_client.OnDisconnect(this);
            else
                m_client.OnDelSession(this);
        }
    }
}
