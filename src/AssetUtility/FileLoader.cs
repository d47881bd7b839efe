using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace AssetUtility
{
    // The game's file system for asset files: a path relative to the assets folder opens as an
    // AFileStream over that file. AsyncLoadFile opens files one after another on a worker IO
    // thread and calls back on that thread, with null when the file is not there.
    public static class FileLoader
    {
        private struct Request
        {
            public string path;
            public string fullPath;
            public Action<AFileStream> onFinish;
        }

        private static readonly Queue<Request> m_requests = new Queue<Request>();
        private static Thread m_thread;
        private static ThreadPriority m_threadPriority = ThreadPriority.Normal;

        private static readonly object m_logLock = new object();
        private static bool m_bEnableLog = false;
        private static double m_totalIOTime;
        private static StringBuilder m_logs = new StringBuilder();

        // The folder the game's asset files are under (EntryPoint's AssetsPath when it runs).
        private static string AssetsPath
        {
            get
            {
                return EntryPoint.Instance != null ? EntryPoint.Instance.AssetsPath : Application.persistentDataPath;
            }
        }

        public static AFileStream LoadFile(string path)
        {
            return OpenFile(path, Path.Combine(AssetsPath, path));
        }

        public static void AsyncLoadFile(string path, Action<AFileStream> onFinish)
        {
            Request request = new Request { path = path, fullPath = Path.Combine(AssetsPath, path), onFinish = onFinish };
            lock (m_requests)
            {
                m_requests.Enqueue(request);
                if (m_thread == null)
                {
                    m_thread = new Thread(IOThread);
                    m_thread.Name = "FileLoader";
                    m_thread.IsBackground = true;
                    m_thread.Priority = m_threadPriority;
                    m_thread.Start();
                }
                Monitor.Pulse(m_requests);
            }
        }

        public static void SetThreadPriority(ThreadPriority priority)
        {
            lock (m_requests)
            {
                m_threadPriority = priority;
                if (m_thread != null)
                {
                    m_thread.Priority = priority;
                }
            }
        }

        public static void EnableLog(bool bEnable)
        {
            lock (m_logLock)
            {
                if (bEnable == m_bEnableLog)
                {
                    return;
                }
                m_bEnableLog = bEnable;
                if (bEnable)
                {
                    m_logs.Remove(0, m_logs.Length);
                    m_logs.AppendLine("===========IOlog==========");
                    m_totalIOTime = 0;
                }
                else
                {
                    m_logs.AppendFormat("total IO time: {0} ms", m_totalIOTime);
                    m_logs.AppendLine();
                }
            }
        }

        public static string GetLog()
        {
            lock (m_logLock)
            {
                return m_logs.ToString();
            }
        }

        private static void IOThread()
        {
            while (true)
            {
                Request request;
                lock (m_requests)
                {
                    while (m_requests.Count == 0)
                    {
                        Monitor.Wait(m_requests);
                    }
                    request = m_requests.Dequeue();
                }

                AFileStream stream = OpenFile(request.path, request.fullPath);
                try
                {
                    request.onFinish(stream);
                }
                catch (Exception e)
                {
                    Debug.LogWarning("FileLoader: callback failed for " + request.path);
                    Debug.LogException(e);
                }
            }
        }

        private static AFileStream OpenFile(string path, string fullPath)
        {
            Stopwatch watch = Stopwatch.StartNew();
            AFileStream stream = null;
            try
            {
                FileInfo info = new FileInfo(fullPath);
                if (info.Exists)
                {
                    stream = new AFileStream(fullPath, 0, info.Length, false);
                }
            }
            catch (IOException e)
            {
                Debug.LogWarning("FileLoader: failed to open " + fullPath + ": " + e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                Debug.LogWarning("FileLoader: failed to open " + fullPath + ": " + e.Message);
            }

            lock (m_logLock)
            {
                if (m_bEnableLog)
                {
                    double ms = watch.Elapsed.TotalMilliseconds;
                    m_totalIOTime += ms;
                    m_logs.AppendLine(string.Format("LoadFile: {0}{1} @ {2} ms", path, stream == null ? " (missing)" : string.Empty, ms));
                }
            }
            return stream;
        }
    }
}
