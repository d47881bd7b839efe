// Stand-in for GNET's protocol framing: a protocol goes on the wire as its compact type, the
// compact size of its payload, then the payload (its fields marshalled in order).
using GNET.Common;

namespace GNET.IO
{
    public abstract class Protocol : Marshal
    {
        readonly int m_type;
        public SyncInfo Syncinfo;

        protected Protocol(int type)
        {
            m_type = type;
        }

        public int getProtocolType()
        {
            return m_type;
        }

        public abstract OctetsStream marshal(OctetsStream os);

        public abstract OctetsStream unmarshal(OctetsStream os);

        // Connects a session to the client's HostName and Port; the client hears how it went.
        public static Session Client(NetClient client)
        {
            return Session.Connect(client);
        }

        internal Octets Encode()
        {
            OctetsStream payload = marshal(new OctetsStream());
            OctetsStream frame = new OctetsStream();
            frame.compact_uint32((uint)m_type);
            frame.compact_uint32((uint)payload.size());
            frame.insert(payload.buffer(), 0, payload.size());
            return frame;
        }

        // The next whole protocol in the stream, or null (the stream left where it was) until the
        // rest of it has come.
        internal static Protocol Decode(OctetsStream os)
        {
            int start = os.position;
            int type, size;
            try
            {
                type = (int)os.uncompact_uint32();
                size = (int)os.uncompact_uint32();
            }
            catch (MarshalException)
            {
                os.position = start;
                return null;
            }
            if (os.remain() < size)
            {
                os.position = start;
                return null;
            }
            OctetsStream payload = new OctetsStream(new Octets(os.buffer(), os.position, size));
            os.position += size;
            Protocol p = Create(type);
            p.unmarshal(payload);
            return p;
        }

        // The protocols a client reads in their own class; any other arrives as CommonData.
        static Protocol Create(int type)
        {
            switch (type)
            {
                case DirInfo.PROTOCOL_TYPE:
                    return new DirInfo();
                case (int)NetProtocolType.PROTOCOL_KEEPALIVE:
                    return new KeepAlive();
                default:
                    return new CommonData(type, null);
            }
        }
    }
}
