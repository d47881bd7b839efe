/*
 * Keeps one client connection to a game server and carries it through the login handshake. A
 * background thread starts the connect and waits for it, while network events come in on a static
 * callback that updates the connection flags and queues incoming protocols under a lock. The main
 * thread drains that queue with GetProtocols and calls Update each frame. Update reports a broken
 * link to Lua once, advances a single timeout timer, and sends keepalives. The Challenge and
 * KeyExchange handlers answer the server with credentials, then install a key derived from the
 * password and the server nonce.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using UnityEngine;

using GNET;
using GNET.IO;
using GNET.Common;
using GNET.Common.Security;

using LuaInterface;

public class ECGameSession
{
    /// <summary>
    /// Lock shared by the network callback thread, which appends to NewPrtcList, and the caller
    /// thread, which drains or clears it.
    /// </summary>
    static object m_csSession = new object();
    /// <summary>
    /// Set only by Instance(); until then IOCallBack ignores every event, and ConnectThread reads
    /// this field rather than this.
    /// </summary>
    static ECGameSession gamesession = null;

    public string IP { get; set; }
    public int Port { get; set; }

    /// <summary>
    /// These flags are written from the network and connect threads and read on the main thread,
    /// hence volatile.
    /// </summary>
    public volatile bool IsConnected = false;
    public volatile bool IsLinkBroken = false;
    public volatile bool IsExitConnect = false;
    /// <summary>
    /// 0 means nothing pending, 1 comes from LinkBroken(true) and 2 from LinkBroken(false); Update
    /// consumes it once and passes it to Lua OnDisConnect.
    /// </summary>
    volatile int LinkBrokenEvent = 0;

    //玩家账号名和密码
    public string UserName;
    public string Password;
    public string RegionName;
    public string ServerName;

    public Octets channel;
    public Octets platform;
    public Octets ext;

    public Octets subchannel;

    public int LinkID;   // 游戏连接Session.ID

    //登陆使用的GameClient
    public GameClient NetMan = new GameClient();
    //接收新的协议链表
    public LinkedList<Protocol> NewPrtcList = new LinkedList<Protocol>();
    /// <summary>
    /// The same list instance is returned by every GetProtocols call, and this class only appends
    /// to it, so clearing it is up to the caller.
    /// </summary>
    List<CommonData> m_ProList = new List<CommonData>();
    //协议超时管理
    public uint ConnectTime; // 客户端连接超时
    /// <summary>
    /// Only one timeout runs at a time; starting a new check replaces the type, TTL and elapsed
    /// time of the previous one.
    /// </summary>
    public OVERTIME Overtime;
    Thread m_connectThread = null;
    Octets Nonce = new Octets();

    float m_fElapsedTime = 0;
    /// <summary>
    /// Zero marks the first Update, which then uses a dt of 0 instead of the whole time since
    /// startup.
    /// </summary>
    float m_fLastRealtimeSinceStartup = 0;

    bool m_bLastIsConnected = false;

    // test
    int m_iLagTime = 0;

    public static Dictionary<int, int> GameDataSendFilterList = new Dictionary<int, int>();

    public ECGameSession()
    {

    }

    /// <summary>
    /// Runs on the network side for both NetMan and PingClient and always returns 0. A session is
    /// only marked broken if it was connected, so repeated close events raise a single break.
    /// </summary>
    public static int IOCallBack(object data, Session session, int iEvent)
    {
        if (null == gamesession)
        {
            return 0;
        }

        EVENT e = (EVENT)iEvent;

        switch (e)
        {
            case EVENT.EVENT_ADDSESSION:
                gamesession.LinkID = session.ID;
                gamesession.IsConnected = true;
                gamesession.IsLinkBroken = false;

                Debug.Log(e);
                break;

            case EVENT.EVENT_DELSESSION:
                if (gamesession.IsConnected)
                {
                    gamesession.IsConnected = false;
                    gamesession.IsLinkBroken = true;
                }
                Debug.Log(e);
                break;

            // An abort reports event 2 at once via LinkBroken(false), whereas a plain delete
            // leaves IsLinkBroken for Update, which reports event 1.
            case EVENT.EVENT_ABORTSESSION:
                if (gamesession.IsConnected)
                {
                    gamesession.IsConnected = false;
                    gamesession.IsLinkBroken = true;
                }
                gamesession.LinkBroken(false);
                Debug.Log(e);
                break;

            case EVENT.EVENT_PINGRETURN:
                Debug.Log(e);
                break;

            case EVENT.EVENT_DISCONNECT:
            case EVENT.EVENT_DISCONNECT_ACTIVE:
                // server send close
                if (gamesession.IsConnected)
                {
                    gamesession.IsConnected = false;
                    gamesession.IsLinkBroken = true;
                }
                // A closed link cancels a pending connect timeout so it cannot fire later on top
                // of the disconnect.
                gamesession.DoOvertimeCheck(false, e_OT.OT_Challenge, 0f);
                Debug.Log(e);
                break;

            case EVENT.EVENT_DECODEERR:
                Debug.Log(e);
                break;

            default:
                {
                    // Any other event that carries a Protocol is timestamped and queued for the
                    // main thread.
                    Protocol prtc = data as Protocol;
                    if (prtc != null)
                        gamesession.AddNewProtocol(prtc);
                } break;
        }
        return 0;
    }

    void init()
    {
        NetMan.Attach(IOCallBack);
        PingClient.GetInstance().Attach(IOCallBack);
    }

    public static ECGameSession Instance()
    {
        if (null == gamesession)
        {
            gamesession = new ECGameSession();
            gamesession.init();
        }

        return gamesession;
    }

    /// <summary>
    /// Any previous connect thread is stopped first: it sees IsExitConnect within one 100 ms sleep,
    /// Join waits for it, and its half-open link is dropped. Only then is a new thread started, so
    /// at most one connect thread runs. Always returns true.
    /// </summary>
    public bool Connect()
    {
        if (m_connectThread != null)
        {
            IsExitConnect = true;
            m_connectThread.Join();
            m_connectThread = null;
            NetMan.Disconnect(false);
        }

        IsExitConnect = false;
        m_connectThread = new Thread(new ThreadStart(ConnectThread));
		m_connectThread.IsBackground = true;
		m_connectThread.Priority = System.Threading.ThreadPriority.BelowNormal;
        m_connectThread.Start();
        return true;
    }

    public bool SendNetData(Protocol prtc)
    {
        // While disconnected, the send is skipped but true is still returned; false means only
        // that NetMan rejected the send.
        if (!IsConnected)
        {
            return true;
        }

        if (!NetMan.SendProtocol(prtc))
            return false;

        return true;
    }

    public bool SendGameData(Command cmd)
    {
        // Game commands are also held back while ECGame.Instance.AutoConnectTTL is above zero.
        if (!IsConnected || ECGame.Instance.AutoConnectTTL > 0)
        {
            return true;
        }
        if (!NetMan.SendCommand(cmd))
            return false;

        return true;
    }

    public void Open()
    {
        Connect();
    }

    /// <summary>
    /// Stops the connect thread before disconnecting so it cannot flip IsConnected afterwards, then
    /// closes polling, drops queued protocols and clears credentials.
    /// </summary>
    public void Close()
    {
        if (m_connectThread != null)
        {
            IsExitConnect = true;
            m_connectThread.Join();
            m_connectThread = null;
        }
        if (IsConnected)
        {
            IsConnected = false;
            NetMan.Disconnect(false);
        }
        PollIO.CloseIO();
        ClearOldProtocols();

        LinkID = 0;
        UserName = null;
        Password = null;
    }

    /// <summary>
    /// Clearing IsLinkBroken makes each break report once; later calls do nothing until a callback,
    /// timeout or keepalive sets it again.
    /// </summary>
    public void LinkBroken(bool bDisconnect)
    {
        // 断线处理
        if (IsLinkBroken)
        {
            IsLinkBroken = false;
            LinkBrokenEvent = bDisconnect ? 1 : 2;
        }
    }

    /// <summary>
    /// Stopping only cancels the check when its type matches, so stopping OT_Challenge leaves, for
    /// example, a pending OT_EnterGame running.
    /// </summary>
    public void DoOvertimeCheck(bool bStart, e_OT eCheckID, float fTime)
    {
        if (bStart)
        {
            Overtime.Check = true;
            Overtime.Type = eCheckID;
            Overtime.TTL = fTime;
            Overtime.LifeTime = 0;
        }
        else
        {
            if (Overtime.Check)
            {
                if (Overtime.Type == eCheckID)
                    Overtime.Check = false;
            }
        }
    }

    /// <summary>
    /// Returns false with the ref arguments untouched when no check is active.
    /// </summary>
    public bool GetOvertimeCnt(ref e_OT eOtType, ref float fTTL, ref float fLifeTime)
    {
        if (!Overtime.Check)
            return false;

        eOtType = Overtime.Type;
        fTTL = Overtime.TTL;
        fLifeTime = Overtime.LifeTime;
        return true;
    }

    /// <summary>
    /// The receive time is stamped before taking the lock; the return value is the queue length
    /// after appending.
    /// </summary>
    int AddNewProtocol(Protocol protocol)
    {
        // 记录协议收到的时间戳
        protocol.Syncinfo.RecvTime = ECTimeManager.GetMillisecondsFromEpoch();

        int ret = 0;
        lock (m_csSession)
        {
            NewPrtcList.AddLast(protocol);
            ret = NewPrtcList.Count;
        }
        return ret;
    }

    /// <summary>
    /// Moves queued protocols oldest first into the shared list, skipping null entries, and empties
    /// the queue inside one lock.
    /// </summary>
    public List<CommonData> GetProtocols()
    {
        List<CommonData> list = m_ProList;
        lock (m_csSession)
        {
            while (NewPrtcList.Count > 0)
            {
                Protocol p = NewPrtcList.First.Value;
                if (null != p)
                {
                    CommonData cd = (CommonData)p;
                    list.Add(cd);
                }
                NewPrtcList.RemoveFirst();
            }
        }
        return list;
    }

    void ClearOldProtocols()
    {
        lock (m_csSession)
        {
            NewPrtcList.Clear();
        }
    }

    /// <summary>
    /// The 5-second challenge timeout is started only if no other check is active. The loop ends
    /// when the callback sets IsConnected or when Connect, Close or a timeout sets IsExitConnect;
    /// either way ConnectTime is stamped and the challenge check is stopped.
    /// </summary>
    void ConnectThread()
    {
        ECGameSession gamesession = ECGameSession.gamesession;
        gamesession.NetMan.Connect(IP, Port);
        // 需要格外标记是否同一个连接线程，否则可能下个新的连接线程已经开始了这个线程才退出修改数据
        e_OT ot = e_OT.OT_Invalid;
        float ttl = 0, lifetime = 0;
        if (!gamesession.GetOvertimeCnt(ref ot, ref ttl, ref lifetime))
            gamesession.DoOvertimeCheck(true, e_OT.OT_Challenge, 5f);
        // 这两个terminate_thread是为了能紧急中断线程
        while (!gamesession.IsConnected && !gamesession.IsExitConnect)
            Thread.Sleep(100);
        gamesession.ConnectTime = (uint)System.Environment.TickCount;
        gamesession.DoOvertimeCheck(false, e_OT.OT_Challenge, 0f);
    }

    /// <summary>
    /// A connect timeout also ends the connect thread's wait and reports event 2. Login-stage
    /// timeouts report event 1, OT_Lag only counts, and any other type returns without logging.
    /// </summary>
    void OnOvertimeHappen()
    {
        switch (Overtime.Type)
        {
            case e_OT.OT_Challenge:
                IsExitConnect = true;
                IsLinkBroken = true;
                LinkBroken(false);
                break;

            case e_OT.OT_SelectRole:
            case e_OT.OT_SelfDefInfo:
            case e_OT.OT_EnterGame:
            case e_OT.OT_LagOffLine:
            case e_OT.OT_SelfAllData:
            case e_OT.OT_GetClientData:
                IsLinkBroken = true;
                LinkBroken(true);
                break;

            case e_OT.OT_Lag:
                m_iLagTime++;
                break;

            default:
                return;
        }
        Debug.Log(string.Format("OnOvertimeHappen: {0} ", Overtime.Type));
    }

    public void Tick(float dt)
    {
        Update();
    }

    public bool Update()
    {
        bool ret = true;

        // Time.time is Unity's scaled frame time, so every dt below follows the time scale.
        float realtimeSinceStartup = UnityEngine.Time.time;
        float dt = (m_fLastRealtimeSinceStartup == 0f) ?
                        0f : (realtimeSinceStartup - m_fLastRealtimeSinceStartup);

        if (IsLinkBroken)
        {
            LinkBroken(true);
        }

        if (LinkBrokenEvent != 0)
        {
            int ev = LinkBrokenEvent;
            LinkBrokenEvent = 0;
            // The event is consumed even when no Lua state exists, so it is not retried.
            if (null != wLua.L && IntPtr.Zero != wLua.L.L)
            {
                LuaDLL.lua_getglobal(wLua.L.L, "OnDisConnect");
                LuaDLL.lua_pushnumber(wLua.L.L, ev);
                wLua.L.Call(1);
            }
        }
        // 游戏协议超时
        if (Overtime.Check)
        {
            Overtime.LifeTime += dt;
            // Example: with a TTL of 5 and frames of 0.02 s, LifeTime reaches 5 after 250 frames;
            // the check is cleared before the handler runs, so it fires once.
            if (Overtime.LifeTime >= Overtime.TTL)
            {
                Overtime.Check = false;
                OnOvertimeHappen();
            }
        }

        if (IsConnected)
        {
            m_fElapsedTime += dt;
            // Every period over 30 s, if a keepalive was sent (LastSendAlive not 0) and no reply
            // has arrived since (LastSendAlive > LastRecvAlive), the link is declared broken.
            // Otherwise a new keepalive is sent and its tick is recorded.
            if (m_fElapsedTime > 30f)
            {
                m_fElapsedTime = 0f;

                uint ticknow = (uint)Environment.TickCount;
                if (gamesession.NetMan.LastSendAlive != 0 && gamesession.NetMan.LastSendAlive > gamesession.NetMan.LastRecvAlive)
                {
                    IsLinkBroken = true;
                    LinkBroken(true);
                }
                else
                {
                    Protocol keepalive = new KeepAlive();
                    KeepAlive.Lastsend = realtimeSinceStartup;
                    gamesession.NetMan.LastSendAlive = ticknow;
                    gamesession.SendNetData(keepalive);
                }
            }
        }

        m_bLastIsConnected = IsConnected;
        m_fLastRealtimeSinceStartup = realtimeSinceStartup;
        return ret;
    }

    public void SetChannel(GNET.Common.Octets oct)
    {
        channel = new Octets(oct);
    }

    public void SetPlatform(GNET.Common.Octets oct)
    {
        platform = new Octets(oct);
    }


    public void SetSubChannel(Octets subpanel)
    {
        subchannel = new Octets(subpanel);
    }

    public void ConnectToServer(string addr, int port, string username, string password, Octets ext_ = null)
    {
        IP = addr;
        Port = port;
        UserName = username;
        Password = password;

        if (null != ext_)
        {
            ext = new Octets(ext_);
        }

        Open();

        PollIO.Init();
    }

    /// <summary>
    /// Lua OnChallengeCheckVersion(version, res_version) decides whether to go on: a false result
    /// returns false without sending a Response, while a Lua error is only logged and login
    /// continues. Exceptions are logged and the method returns true.
    /// </summary>
    public bool OnPrtc_Challenge(OctetsStream os)
    {
        try
        {
            Challenge chall = new Challenge();

            chall.unmarshal(os);

            Debug.Log(string.Format("On protocol using C#: {0}", NetProtocolType.PROTOCOL_CHALLENGE));
            LuaDLL.lua_getglobal(wLua.L.L, "OnChallengeCheckVersion");
            LuaDLL.lua_pushinteger(wLua.L.L, (int)chall.version);
            LuaStatic.AddGameObject2Lua(wLua.L.L, chall.res_version);
            if (wLua.L.PCall(2, 1))
            {
                bool bRet = LuaDLL.lua_toboolean(wLua.L.L, -1);
                LuaDLL.lua_pop(wLua.L.L, 1);
                if (!bRet)
                    return false;
            }
            else
            {
                string sErrInfo = LuaDLL.lua_tostring(wLua.L.L, -1);
                LuaDLL.lua_pop(wLua.L.L, 1);
                Debug.LogWarning("OnChallengeCheckVersion failed: " + sErrInfo);
            }
            Octets identity = new Octets(UserName);
            Octets pwd = new Octets(Password);

            Response res = new Response();
            res.identity = identity;
            res.userid = 0;
            res.algo = chall.algo;
            res.response = pwd;
            // The password octets are kept as Nonce because OnPrtc_KeyExchange uses them as the
            // HMAC key, so Challenge must be handled first.
            Nonce = pwd;

            // Add device_info
            string device_info = ECGame.GenerateDeviceInfo();
            res.device_info.setString(device_info);

            // Optional fields are copied into the Response only when they were set beforehand
            // through ConnectToServer or the Set methods.
            if (null != ext)
                res.ext.replace(ext);

            if (null != channel)
                res.channel.replace(channel);

            if (null != platform)
                res.platform.replace(platform);

            if (null != subchannel)
                res.subpanel.replace(subchannel);

            SendNetData(res);
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
        return true;
    }

    /// <summary>
    /// The session key is HMAC-MD5 keyed with the stored Nonce over the server's nonce. It is
    /// installed on the session before the KeyExchange is sent back.
    /// </summary>
    public bool OnPrtc_KeyExchange(OctetsStream os)
    {
        KeyExchange kex = new KeyExchange();

        kex.unmarshal(os);

        Debug.Log(string.Format("On protocol using C#: {0}", NetProtocolType.PROTOCOL_KEYEXCHANGE));

        Security random = Security.Create("RANDOM");
        random.Update(kex.nonce.resize(16));

        Octets key = new Octets();
        key = GenerateKey(Nonce, kex.nonce, key);
        NetMan.SetISecurity(NetMan.GetSession(), "DECOMPRESSSECURITY", key);

        SendNetData(kex);

        return true;
    }

    /// <summary>
    /// The password acts as the HMAC key and the nonce as the message; the digest is written
    /// through Final into the key passed in.
    /// </summary>
    Octets GenerateKey(Octets password, Octets nonce, Octets key)
    {
        HMAC_MD5Hash hash = new HMAC_MD5Hash();
        hash.SetParameter(password);
        hash.Update(nonce);
        return hash.Final(key);
    }
}
