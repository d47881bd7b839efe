// Stand-in for the GNET protocols the game's session and directory client use, with their
// fields in wire order.
using GNET.Common;
using GNET.IO;

namespace GNET
{
    // A protocol whose payload is kept as it is, for Lua to read or as Lua wrote it.
    public class CommonData : Protocol
    {
        OctetsStream m_data;

        public CommonData(int type, OctetsStream data)
            : base(type)
        {
            m_data = data ?? new OctetsStream();
        }

        public OctetsStream GetData()
        {
            return m_data;
        }

        public override OctetsStream marshal(OctetsStream os)
        {
            os.insert(m_data.buffer(), 0, m_data.size());
            return os;
        }

        public override OctetsStream unmarshal(OctetsStream os)
        {
            m_data = new OctetsStream(new Octets(os.buffer(), os.position, os.remain()));
            os.position += os.remain();
            return os;
        }
    }

    // A game command sent as game data (protocol 34).
    public abstract class Command : Marshal
    {
        public readonly int type;

        public abstract OctetsStream marshal(OctetsStream os);

        public abstract OctetsStream unmarshal(OctetsStream os);
    }

    public class KeepAlive : Protocol
    {
        // Time.time when the last one was sent.
        public static float Lastsend;

        public KeepAlive()
            : base((int)NetProtocolType.PROTOCOL_KEEPALIVE)
        {
        }

        public override OctetsStream marshal(OctetsStream os)
        {
            return os;
        }

        public override OctetsStream unmarshal(OctetsStream os)
        {
            return os;
        }
    }

    public class Challenge : Protocol
    {
        public byte algo;
        public int version;
        public Octets res_version = new Octets();

        public Challenge()
            : base((int)NetProtocolType.PROTOCOL_CHALLENGE)
        {
        }

        public override OctetsStream marshal(OctetsStream os)
        {
            os.marshal_byte(algo);
            os.marshal_int(version);
            return os.marshal_Octets(res_version);
        }

        public override OctetsStream unmarshal(OctetsStream os)
        {
            algo = os.unmarshal_byte();
            version = os.unmarshal_int();
            res_version = os.unmarshal_Octets();
            return os;
        }
    }

    public class Response : Protocol
    {
        public const int PROTOCOL_TYPE = 3;

        public Octets identity = new Octets();
        public Octets response = new Octets();
        public byte algo;
        public int userid;
        public Octets device_info = new Octets();
        public Octets ext = new Octets();
        public Octets channel = new Octets();
        public Octets platform = new Octets();
        public Octets subpanel = new Octets();

        public Response()
            : base(PROTOCOL_TYPE)
        {
        }

        public override OctetsStream marshal(OctetsStream os)
        {
            os.marshal_Octets(identity);
            os.marshal_Octets(response);
            os.marshal_byte(algo);
            os.marshal_int(userid);
            os.marshal_Octets(device_info);
            os.marshal_Octets(ext);
            os.marshal_Octets(channel);
            os.marshal_Octets(platform);
            return os.marshal_Octets(subpanel);
        }

        public override OctetsStream unmarshal(OctetsStream os)
        {
            identity = os.unmarshal_Octets();
            response = os.unmarshal_Octets();
            algo = os.unmarshal_byte();
            userid = os.unmarshal_int();
            device_info = os.unmarshal_Octets();
            ext = os.unmarshal_Octets();
            channel = os.unmarshal_Octets();
            platform = os.unmarshal_Octets();
            subpanel = os.unmarshal_Octets();
            return os;
        }
    }

    public class KeyExchange : Protocol
    {
        public Octets nonce = new Octets();

        public KeyExchange()
            : base((int)NetProtocolType.PROTOCOL_KEYEXCHANGE)
        {
        }

        public override OctetsStream marshal(OctetsStream os)
        {
            return os.marshal_Octets(nonce);
        }

        public override OctetsStream unmarshal(OctetsStream os)
        {
            nonce = os.unmarshal_Octets();
            return os;
        }
    }

    // The directory server's answer: the server list and the version files, each zlib-compressed
    // with its size before compression.
    public class DirInfo : Protocol
    {
        public const int PROTOCOL_TYPE = 7101;

        public Octets serverList = new Octets();
        public uint serverListLength;
        public Octets version = new Octets();
        public uint versionLength;
        public Octets versionList = new Octets();
        public uint versionListLength;
        public Octets versionExt = new Octets();
        public uint versionExtLength;

        public DirInfo()
            : base(PROTOCOL_TYPE)
        {
        }

        public override OctetsStream marshal(OctetsStream os)
        {
            os.marshal_Octets(serverList).marshal_uint(serverListLength);
            os.marshal_Octets(version).marshal_uint(versionLength);
            os.marshal_Octets(versionList).marshal_uint(versionListLength);
            return os.marshal_Octets(versionExt).marshal_uint(versionExtLength);
        }

        public override OctetsStream unmarshal(OctetsStream os)
        {
            serverList = os.unmarshal_Octets();
            serverListLength = os.unmarshal_uint();
            version = os.unmarshal_Octets();
            versionLength = os.unmarshal_uint();
            versionList = os.unmarshal_Octets();
            versionListLength = os.unmarshal_uint();
            versionExt = os.unmarshal_Octets();
            versionExtLength = os.unmarshal_uint();
            return os;
        }
    }
}
