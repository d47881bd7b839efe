/*
 * Singleton client that connects to a directory server, waits for a protocol of type 7101 that is
 * a DirInfo, stores it and closes the session. RequestInfo initializes polling I/O and calls
 * ConnectTo, which sets host and port and raises m_requesting before starting the connection.
 * OnRecvProtocol clears the flag after storing the reply, so HasGotInfo is true only once a reply
 * has arrived. Each Get* accessor zlib-decompresses one DirInfo byte field using its stated
 * length, decodes it as UTF-8, and returns null while no reply exists.
 */
namespace GNET
{
	class DirClient : NetClient
	{
		static readonly DirClient instance = new DirClient();
		/// <summary>
		/// Volatile, so that reads in HasGotInfo see the writes made in OnRecvProtocol rather than
		/// a cached value.
		/// </summary>
		volatile bool m_requesting;
		volatile DirInfo m_dirInfo;

		public DirClient() { }

		public static DirClient GetInstance()
		{
			return instance;
		}

		// implementing NetClient
		protected internal override void OnAddSession(IO.Session session)
		{
			this.session = session;
		}

		// implementing NetClient
		protected internal override void OnDelSession(IO.Session session)
		{
			this.session = null;
		}

		// implementing NetClient
		protected internal override void OnAbortSession(IO.Session session)
		{
			this.session = null;
		}

		public override string Identification()
		{
			return "DirClient";
		}

		public IO.Session GetSession()
		{
			return this.session;
		}

		static public IO.Session ConnectTo(string hostname, int port)
		{
			GetInstance().HostName = hostname;
			GetInstance().Port = port;

			UnityEngine.Debug.Log("Connenting to dir server: " + hostname + ": " + port);
			GetInstance().m_requesting = true;
			return IO.Protocol.Client(GetInstance());
		}

		// implementing NetClient
		public override void OnRecvProtocol(IO.Session session, IO.Protocol protocol)
		{
			int type = protocol.getProtocolType();
			if (type == 7101)
			{
				DirInfo dif = protocol as DirInfo;
				if (dif != null)
				{
					// The reply is taken once: the session is closed, then the info is stored, and
					// m_requesting is cleared last so HasGotInfo cannot report true before
					// m_dirInfo is set.
					Close(session);
					m_dirInfo = dif;
					m_requesting = false;
				}
			}
		}

		static public IO.Session RequestInfo(string host, int port)
		{
			IO.PollIO.Init();
			return ConnectTo(host, port);
		}

		static public void AbortRequest(IO.Session session)
		{
			GetInstance().Close(session);
		}

		public bool HasGotInfo()
		{
			return (!m_requesting && m_dirInfo != null);
		}

		public DirInfo Info
		{
			get { return m_dirInfo; }
		}

		private static string SafeGetUtf8String(byte[] data)
		{
			if (null != data)
			{
				return System.Text.Encoding.UTF8.GetString(data);
			}
			return null;
		}

		public string GetServerList()
		{
			// Reading the field once into a local keeps the null check and the reads on the same
			// DirInfo even if a new reply replaces it meanwhile.
			DirInfo info = m_dirInfo;
			if (info != null)
			{
				return SafeGetUtf8String(ZlibWrapper.uncompress(
				                           info.serverList.array(), (int)info.serverListLength));
			}
			return null;
		}

		public string GetVersion()
		{
			DirInfo info = m_dirInfo;
			if (info != null)
			{
				return SafeGetUtf8String(ZlibWrapper.uncompress(
                    info.version.array(), (int)info.versionLength));
			}
			return null;
		}

		public string GetVersionList()
		{
			DirInfo info = m_dirInfo;
			if (info != null)
			{
				return SafeGetUtf8String(ZlibWrapper.uncompress(
                    info.versionList.array(), (int)info.versionListLength));
			}
			return null;
		}

		public string GetVersionExtInfo()
		{
			DirInfo info = m_dirInfo;
			if (info != null)
			{
				return SafeGetUtf8String(ZlibWrapper.uncompress(
                    info.versionExt.array(), (int)info.versionExtLength));
			}
			return null;
		}
	}
}
