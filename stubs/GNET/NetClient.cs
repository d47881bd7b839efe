// Stand-in for GNET's NetClient: the owner of sessions to one server (HostName, Port), told when
// a session is added, closed, lost or could not connect, and given each protocol that comes in.
namespace GNET
{
    public abstract class NetClient
    {
        public IO.Session session;
        public string HostName;
        public int Port;

        protected internal abstract void OnAddSession(IO.Session session);

        protected internal abstract void OnDelSession(IO.Session session);

        protected internal abstract void OnAbortSession(IO.Session session);

        // The server closed the link (or it broke).
        protected internal virtual void OnDisconnect(IO.Session session)
        {
            OnDelSession(session);
        }

        public abstract string Identification();

        public abstract void OnRecvProtocol(IO.Session session, IO.Protocol protocol);

        public void Close(IO.Session session)
        {
            if (session != null)
                session.Close(false);
        }
    }
}
