using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;

// BI 日志上报：每条日志是一次 HTTP GET，参数拼在 Init 给的地址（以 '?' 结尾）后面；
// 在后台线程里依次发送，主地址失败时改用备用地址，都失败就丢弃（只打警告，不影响游戏）
public static class BiLogUploader
{
	static string m_url = string.Empty;
	static string m_urlBak = string.Empty;
	static string m_gameId = string.Empty;
	static string m_hostName = string.Empty;
	static string m_moduleName = string.Empty;

	static readonly Queue<string> m_queue = new Queue<string>();
	static Thread m_thread;

	public static void Init(string url, string urlBak, string gameId)
	{
		m_url = url;
		m_urlBak = urlBak;
		m_gameId = gameId;
	}

	public static void NotifyHostName(string hostName)
	{
		m_hostName = hostName;
	}

	public static void NotifyModuleName(string moduleName)
	{
		m_moduleName = moduleName;
	}

	public static void UploadLog(string logId)
	{
		UploadLog(logId, string.Empty, string.Empty);
	}

	public static void UploadLog(string logId, string param1, string param2)
	{
		Send(logId, "param1", param1, "param2", param2);
	}

	// 设备激活日志
	public static void UploadLogWithDeviceactive(string deviceActive)
	{
		Send("deviceactive", "deviceactive", deviceActive, null, null);
	}

	static bool HasUrl(string url)
	{
		return url != null && url.TrimEnd('?').Length > 0;
	}

	static void Send(string logId, string name1, string value1, string name2, string value2)
	{
		if (!HasUrl(m_url) && !HasUrl(m_urlBak))
			return;

		var query = new StringBuilder();
		Append(query, "gameid", m_gameId);
		Append(query, "module", m_moduleName);
		Append(query, "host", m_hostName);
		Append(query, "logid", logId);
		Append(query, name1, value1);
		if (name2 != null)
			Append(query, name2, value2);
		Append(query, "time", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString());

		lock (m_queue)
		{
			m_queue.Enqueue(query.ToString());
			if (m_thread == null)
			{
				m_thread = new Thread(Run);
				m_thread.IsBackground = true;
				m_thread.Start();
			}
			Monitor.Pulse(m_queue);
		}
	}

	static void Append(StringBuilder query, string name, string value)
	{
		if (query.Length > 0)
			query.Append('&');
		query.Append(name).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
	}

	static void Run()
	{
		while (true)
		{
			string query;
			lock (m_queue)
			{
				while (m_queue.Count == 0)
					Monitor.Wait(m_queue);
				query = m_queue.Dequeue();
			}
			if (!Get(m_url, query) && !Get(m_urlBak, query))
				Debug.LogWarning("BiLogUploader: failed to upload " + query);
		}
	}

	static bool Get(string url, string query)
	{
		if (!HasUrl(url))
			return false;
		try
		{
			var request = (HttpWebRequest)WebRequest.Create(url + query);
			request.Timeout = 10000;
			using (var response = (HttpWebResponse)request.GetResponse())
				return (int)response.StatusCode < 400;
		}
		catch (WebException)
		{
			return false;
		}
		catch (UriFormatException)
		{
			return false;
		}
	}
}
