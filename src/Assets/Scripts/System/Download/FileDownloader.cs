using System.IO;
using System.Net;

namespace Downloader
{
    /// <summary>
    /// 断点续传的 HTTP 文件下载：Download 阻塞到下完、取消或出错（出错抛异常）。
    /// 下载中的文件旁有一个 .downloading 标记；未下完的文件下次从已有的长度续传。
    /// </summary>
    public class FileDownloader
    {
        const string ProgressMark = ".downloading";

        volatile bool m_canceled;

        /// <summary>
        /// 连接与读取的超时（毫秒）
        /// </summary>
        public int Timeout = 100000;

        public event DownloadProgressHandler ProgressChanged;

        public event DownloadProgressHandler DownloadComplete;

        /// <summary>
        /// 文件是否是一次未下完的下载
        /// </summary>
        public static bool IsFileInProgress(string path)
        {
            return File.Exists(path + ProgressMark);
        }

        public void Cancel()
        {
            m_canceled = true;
        }

        public void Download(string url, string path)
        {
            m_canceled = false;
            long current = File.Exists(path) && IsFileInProgress(path) ? new FileInfo(path).Length : 0;
            File.WriteAllText(path + ProgressMark, url);

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            if (current > 0)
                request.AddRange(current);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (current > 0 && (e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
            {
                // 上次已下到文件末尾
                File.Delete(path + ProgressMark);
                DownloadComplete?.Invoke(this, new DownloadEventArgs(current, current));
                return;
            }
            using (response)
            {
                // 服务器不支持续传时从头下载
                if (current > 0 && response.StatusCode != HttpStatusCode.PartialContent)
                    current = 0;
                long total = response.ContentLength < 0 ? -1 : current + response.ContentLength;
                using (Stream input = response.GetResponseStream())
                using (var output = new FileStream(path, current > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write))
                {
                    var buffer = new byte[65536];
                    int read;
                    while (!m_canceled && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        current += read;
                        ProgressChanged?.Invoke(this, new DownloadEventArgs(total, current));
                    }
                }
                if (m_canceled)
                    return;
                File.Delete(path + ProgressMark);
                DownloadComplete?.Invoke(this, new DownloadEventArgs(total, current));
            }
        }
    }
}
