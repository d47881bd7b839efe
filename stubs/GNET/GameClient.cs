// Stand-in for GNET's GameClient and PingClient: the game server's client, which reports its
// session's events and every protocol that comes in to the attached callback (protocols with
// WM_IOPROTOCOL, events with their EVENT), keeps the keep-alive times and sends protocols and
// game commands.
using System;
using GNET.Common;
using GNET.Common.Security;
using GNET.IO;

namespace GNET
{
    public delegate int IOEventHandler(object data, Session session, int iEvent);

    public class GameClient : NetClient
    {
        IOEventHandler m_callback;
        volatile bool m_activeClose;

        // Environment.TickCount when a keep-alive was last sent, and when one last came back.
        public uint LastSendAlive;
        public uint LastRecvAlive;

        public void Attach(IOEventHandler callback)
        {
            m_callback += callback;
        }

        void Notify(object data, Session session, int iEvent)
        {
            IOEventHandler callback = m_callback;
            if (callback != null)
                callback(data, session, iEvent);
        }

        public void Connect(string host, int port)
        {
            HostName = host;
            Port = port;
            Protocol.Client(this);
        }

        // Closes the session; active: report it as EVENT_DISCONNECT_ACTIVE.
        public void Disconnect(bool active)
        {
            Session current = session;
            if (current != null)
            {
                m_activeClose = active;
                current.Close(false);
            }
        }

        public Session GetSession()
        {
            return session;
        }

        public bool SendProtocol(Protocol protocol)
        {
            Session current = session;
            return current != null && current.Send(protocol);
        }

        // Game data (protocol 34): the command's type (little-endian 16 bits) and its fields.
        public bool SendCommand(Command command)
        {
            OctetsStream data = new OctetsStream();
            data.marshal_byte((byte)command.type);
            data.marshal_byte((byte)(command.type >> 8));
            command.marshal(data);
            OctetsStream payload = new OctetsStream();
            payload.marshal_Octets(data);
            return SendProtocol(new CommonData((int)NetProtocolType.PROTOCOL_GAMEDATASEND, payload));
        }

        // Runs what comes in on the session through the security named.
        public void SetISecurity(Session target, string name, Octets key)
        {
            if (target == null)
                return;
            Security security = Security.Create(name);
            security.SetParameter(key);
            target.SetISecurity(security);
        }

        public override string Identification()
        {
            return "GameClient";
        }

        protected internal override void OnAddSession(Session added)
        {
            session = added;
            LastSendAlive = 0;
            LastRecvAlive = 0;
            Notify(null, added, (int)EVENT.EVENT_ADDSESSION);
        }

        protected internal override void OnDelSession(Session closed)
        {
            if (session == closed)
                session = null;
            bool active = m_activeClose;
            m_activeClose = false;
            Notify(null, closed, (int)(active ? EVENT.EVENT_DISCONNECT_ACTIVE : EVENT.EVENT_DELSESSION));
        }

        protected internal override void OnAbortSession(Session aborted)
        {
            Notify(null, aborted, (int)EVENT.EVENT_ABORTSESSION);
        }

        protected internal override void OnDisconnect(Session lost)
        {
            if (session == lost)
                session = null;
            Notify(null, lost, (int)EVENT.EVENT_DISCONNECT);
        }

        public override void OnRecvProtocol(Session from, Protocol protocol)
        {
            if (protocol is KeepAlive)
                LastRecvAlive = (uint)Environment.TickCount;
            else
                Notify(protocol, from, (int)WM.WM_IOPROTOCOL);
        }
    }

    // The client that pings servers; what it hears goes to the attached callback.
    public class PingClient
    {
        static readonly PingClient s_instance = new PingClient();
        IOEventHandler m_callback;

        public static PingClient GetInstance()
        {
            return s_instance;
        }

        public void Attach(IOEventHandler callback)
        {
            m_callback += callback;
        }
    }
}
