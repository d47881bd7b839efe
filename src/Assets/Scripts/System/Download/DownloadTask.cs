/*
 * Download task states and error codes, each set to an explicit integer so that stored or compared
 * values keep their meaning.
 */
using System.Security.Cryptography;

namespace Downloader
{
    public enum DownloadTaskStatus
    {
        Paused = 0, //下载暂停
        Waiting = 1, //等待中
        Downloading = 2, //已在下载
        Finished = 3, //下载完成
        Failed = 4, //下载失败
    }

    public enum DownloadTaskErrorCode
    {
        Success = 0,
        NetworkError = 1,
        IOError = 2,
        Md5Dismatch = 3
    }
}
