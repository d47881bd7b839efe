using System;

namespace Downloader
{
    /// <summary>
    /// 下载进度：文件总大小（未知时为 -1）与已下载的大小
    /// </summary>
    public class DownloadEventArgs : EventArgs
    {
        public DownloadEventArgs(long totalFileSize, long currentFileSize)
        {
            TotalFileSize = totalFileSize;
            CurrentFileSize = currentFileSize;
        }

        public long TotalFileSize { get; private set; }

        public long CurrentFileSize { get; private set; }
    }
}
