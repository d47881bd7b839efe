/*
 * Declares the progress callback type, which takes a sender and download event arguments.
 */
using UnityEngine;

namespace Downloader
{
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);
}
