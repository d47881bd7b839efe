// Stand-in for GNET's PollIO: one background thread that waits on every connected session's
// socket and reads what comes in.
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace GNET.IO
{
    public static class PollIO
    {
        static readonly object s_lock = new object();
        static readonly List<Session> s_sessions = new List<Session>();
        static Thread s_thread;

        public static void Init()
        {
            lock (s_lock)
            {
                if (s_thread != null)
                    return;
                s_thread = new Thread(Run);
                s_thread.IsBackground = true;
                s_thread.Name = "PollIO";
                s_thread.Start();
            }
        }

        // Closes every session and stops the thread.
        public static void CloseIO()
        {
            Session[] sessions;
            Thread thread;
            lock (s_lock)
            {
                sessions = s_sessions.ToArray();
                thread = s_thread;
                s_thread = null;
            }
            foreach (Session session in sessions)
                session.Close(false);
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join();
        }

        internal static void Add(Session session)
        {
            lock (s_lock)
                s_sessions.Add(session);
        }

        internal static void Remove(Session session)
        {
            lock (s_lock)
                s_sessions.Remove(session);
        }

        static void Run()
        {
            var sockets = new Dictionary<Socket, Session>();
            var readable = new List<Socket>();
            while (true)
            {
                sockets.Clear();
                lock (s_lock)
                {
                    if (s_thread != Thread.CurrentThread)
                        return;
                    foreach (Session session in s_sessions)
                        sockets[session.Socket] = session;
                }
                if (sockets.Count == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                readable.Clear();
                readable.AddRange(sockets.Keys);
                try
                {
                    Socket.Select(readable, null, null, 10000);
                }
                catch (System.Exception)
                {
                    // a session closed meanwhile: look again
                    Thread.Sleep(1);
                    continue;
                }
                foreach (Socket socket in readable)
                {
                    Session session = sockets[socket];
                    if (!session.Receive())
                        session.Close(true);
                }
            }
        }
    }
}
