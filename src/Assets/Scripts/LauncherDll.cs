/*
 * Downloads an installer pack, checks its MD5 and starts it, all on one background worker thread,
 * while callers on other threads poll state through the getters. The order of calls is instance(),
 * then init(config), then startInstall(), which resets the progress fields and hands install() to
 * startThread. install() reuses a matching pack already in the temp folder, or else downloads it
 * through FileDownloader with progress, cancel and free-space handling. It then launches the file
 * in a way that depends on the platform. Error code, status text and progress are fields that the
 * worker writes and the getters read, and the ClearTempDir overloads remove leftover files from
 * the temp folder.
 */
using Downloader;
using System.Security.Cryptography;
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;


namespace PatcherSpace
{
    public class Launcher : IDisposable
    {

        #region Public functions

        public Launcher()
        {
        }

        /// <summary>
        /// Returns the single instance that the static field initializer creates when the type is
        /// first used, so it is never null.
        /// </summary>
        public static Launcher instance()
        {
            return m_instance;
        }

        /// <summary>
        /// Must run before startInstall, because install() reads the pack address, MD5, version,
        /// temp folder and status strings from this config.
        /// </summary>
        public void init(LauncherConfig config)
        {
            m_config = config;
            m_stringTable = m_config.stringTable;
        }

        public enum ErrorCode
        {
            OK = 0,
            Fail = 1,
            Cancel = 2,
            NoSpace = 3,
        }

        /// <summary>
        /// After this runs, init has to be called again before another install, since install()
        /// looks up status strings in m_stringTable.
        /// </summary>
        void IDisposable.Dispose()
        {
            m_stringTable = null;
            m_config = default(LauncherConfig);
        }

        /// <summary>
        /// Returns false when an install thread is still alive, and the field resets above still
        /// take place in that case. The result reaches callers only through getErrorCode() once
        /// isBusy() turns false.
        /// </summary>
        public bool startInstall(Action<Exception> exceptionHandler = null)
        {
            this.m_errCode = ErrorCode.OK;
            this.m_isCanceled = false;
            this.m_totalProgress = 0;
            this.m_currentProgress = 0;
            m_updateTotalSize = 0;
            return startThread(() =>
            {
                this.m_errCode = install();
            }, exceptionHandler);
        }

        #endregion

        #region Utils

        void SafeDeleteFile(string filePath)
        {
            try
            {
                File.Delete(filePath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns true only when the file's hash matches md5. On a mismatch or an IO failure the
        /// file is deleted and false is returned, so a bad pack is never left in place for the next
        /// run.
        /// </summary>
        bool VerifyFileMd5(string filePath, string md5)
        {
            try
            {
                // A missing file or folder throws FileNotFoundException or
                // DirectoryNotFoundException, both IOExceptions, so a pack that is absent simply
                // counts as not verified.
                using (FileStream packFileStream = File.Open(filePath, FileMode.Open))
                {
                    byte[] allHash = MD5.Create().ComputeHash(packFileStream);
                    // For example, the bytes 0xAB 0x01 become "AB-01", then "AB01", then "ab01".
                    // Both sides are lowercased, so the case of the configured md5 does not
                    // matter.
                    string allHashString = BitConverter.ToString(allHash).Replace("-", string.Empty).ToLower();
                    if (allHashString == md5.ToLower())
                    {
                        return true;
                    }
                    else
                    {
                        SafeDeleteFile(filePath);
                        return false;
                    }
                }
            }
            catch (IOException e)
            {
                SafeDeleteFile(filePath);
                return false;
            }
            catch (IsolatedStorageException e)
            {
                SafeDeleteFile(filePath);
                return false;
            }
        }

        #endregion

        #region Main processes

        /// <summary>
        /// Runs on the worker thread and returns the code that startInstall stores in m_errCode.
        /// Every early return leaves m_totalProgress below 1.
        /// </summary>
        ErrorCode install()
        {
            string packAddress = m_config.packAddress;
            string packMd5 = m_config.packMd5;
            string localPackName = makeLocalPackFileName(m_config.targetVersion);
            string localPackPath = m_config.tempDir + '/' + localPackName;
            string contentDir = m_config.tempDir + "/content";

            //
            // Download program
            //
            if (File.Exists(localPackPath))
            {
                m_statusText = m_stringTable["verifying installer"];
            }

            // A file that does not match, including one left partly downloaded, is deleted here,
            // so the download below begins with no file at localPackPath.
            if (VerifyFileMd5(localPackPath, packMd5))
            {
                Debug.Log("Installer already exist before download: " + localPackPath);
                m_totalProgress = 1;
            }
            else
            {
                m_statusText = m_stringTable["downloading installer"];
                Directory.CreateDirectory(m_config.tempDir);

                Func<long, long, bool> progressCallback = (long totalsize, long finishedsize) =>
                {
                    m_updateTotalSize = totalsize;
                    // For example, 25 MB finished out of 100 MB gives 0.25. Returning false makes
                    // downloadFileResumable cancel the transfer.
                    m_totalProgress = ((double)finishedsize) / (double)totalsize;
                    return !m_isCanceled;
                };

                Debug.Log("begin download installer: " + packAddress + ", to: " + localPackPath);
                DownloadFileResumableRet ret = downloadFileResumable(packAddress, m_config.tempDir,localPackPath, progressCallback);

                // This is checked before ret, so a user cancel is reported as Cancel even though
                // downloadFileResumable returns FAILED for it.
                if (m_isCanceled)
                {
                    return ErrorCode.Cancel;
                }

                if (ret == DownloadFileResumableRet.NOSPACE)
                {
                    return ErrorCode.NoSpace;
                }
                else if (ret == DownloadFileResumableRet.FAILED)
                {
                    m_statusText = m_stringTable["download error"];
                    return ErrorCode.Fail;
                }

                //
                // Validate program
                //
                m_statusText = m_stringTable["verifying installer"];

                // The downloaded file is hashed again, and a failing file is deleted before Fail
                // is returned.
                if (!VerifyFileMd5(localPackPath, packMd5))
                {
                    return ErrorCode.Fail;
                }
                m_totalProgress = 1;
            }

            Debug.Log("start LaunchInstallerFile: " + localPackPath);
            return LaunchInstallerFile(localPackPath);
        }


        /// <summary>
        /// Queues the Android install call to MainThreadTask and returns OK straight away, so OK
        /// means only that the call was queued, not that it ran.
        /// </summary>
        private ErrorCode LauchApk(string filepath)
        {
            Debug.Log("LauchApk " + filepath);

            MainThreadTask.RunAsync(() =>
            {
                Debug.Log("LauchApk RunAsync");

                AndroidJavaClass installApkClass = new AndroidJavaClass("com.rennolia.zl3d.InstallApk");
                installApkClass.CallStatic("install", filepath);
            }
            );

            return ErrorCode.OK;

        }

        /// <summary>
        /// Windows editor and player run the pack as a process with the /SILENT /DIR arguments,
        /// Android passes it to LauchApk, and every other platform gets Fail.
        /// </summary>
        ErrorCode LaunchInstallerFile(string localPackPath)
        {
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                var process = System.Diagnostics.Process.Start(localPackPath, @"/SILENT /DIR="".""");
                return ErrorCode.OK;
            }
            else if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                var process = System.Diagnostics.Process.Start(localPackPath, @"/SILENT /DIR="".""");
                return ErrorCode.OK;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                return LauchApk(localPackPath);
            }
            return ErrorCode.Fail;
        }

        #endregion

        /// <summary>
        /// 下载时的总大小
        /// </summary>
        /// <returns></returns>
        public long getUpdateTotalSize()
        {
            return this.m_updateTotalSize;
        }

        // mac 暂时不会用到这里就不处理
        string makeLocalPackFileName(int targetVersion)
        {
            // For targetVersion 12 this gives "installer_12.exe" on Windows, "installer_12.apk" on
            // Android and "installer_12" elsewhere. ClearTempDir(int, string) relies on the same
            // name to know which file to keep.
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                return "installer_" + targetVersion + ".exe";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                return "installer_" + targetVersion + ".apk";
            }
            return "installer_" + targetVersion;
        }

        /// <summary>
        /// 下载失败的原因
        /// </summary>
        private enum DownloadFileResumableRet
        {
            SUCCESS,
            FAILED,
            NOSPACE
        }

        /// <summary>
        /// 断点下载文件
        /// </summary>
        /// <param name="url">下载源</param>
        /// <param name="localDir">本地磁盘路径的文件夹</param>
        /// <param name="localPath">本地磁盘路径</param>
        /// <param name="progressCallback">进度回调</param>
        /// <returns></returns>
        private DownloadFileResumableRet downloadFileResumable(string url, string localDir, string localPath, Func<long, long, bool> progressCallback)
        {
            // The three flags are set inside the progress handler and read after Download returns,
            // and that is how a cancel from the handler turns into a return code.
            FileDownloader downloader = new FileDownloader();
            bool bFirstProgressNotify = true;    // 是否是第一次进度通知,用于检测剩余空间
            bool bCanceled = false;          // 客户取消下载?
            bool bNoSpace = false;           // 磁盘剩余空间不足

            // 下载进度回调
            downloader.ProgressChanged += (object sender, DownloadEventArgs arg) =>
            {
                // 客户端调用的进度回调
                if (progressCallback != null)
                {
                    bool bProceed = progressCallback(arg.TotalFileSize, arg.CurrentFileSize);
                    if (!bProceed)
                    {// 用户取消了下载
                        bCanceled = true;
                        downloader.Cancel();
                    }
                }

                // 磁盘剩余空间检测
                if (bFirstProgressNotify)
                {
                    bFirstProgressNotify = false;
                    bool checkSpaceRet = false;
                    // Only the first notification checks free space against the reported total
                    // size. The check runs through MainThreadTask, and checkSpaceRet is read as
                    // soon as RunUntilFinish returns.
                    MainThreadTask.RunUntilFinish(() =>
                    {
                        checkSpaceRet = ECPlatformInfo.checkDiskFreeSpace(localDir,(ulong)arg.TotalFileSize);
                    });
                    if (!checkSpaceRet)
                    {
                        Debug.LogWarning("downloadFileResumable checkDiskFreeSpace no space");
                        bNoSpace = true;
                        downloader.Cancel();
                    }
                }
            };

            try
            {
                Debug.Log("Start to download program pack " + url + " to " + localPath);
                downloader.Download(url, localPath);

                // NOSPACE is tested first, so a transfer stopped for lack of space is never
                // reported as a plain failure.
                if (bNoSpace)
                    return DownloadFileResumableRet.NOSPACE;    // 磁盘剩余空间不足
                if (bCanceled)
                    return DownloadFileResumableRet.FAILED;     // 客户取消,
                return DownloadFileResumableRet.SUCCESS;

            }
            catch (WebException we)
            {
                int status = (int)we.Status;
                int httpCode = 0;
                if (we.Response != null)
                    httpCode = (int)((HttpWebResponse)we.Response).StatusCode;

                // Only WebException, UnauthorizedAccessException and ArgumentException are turned
                // into FAILED. Any other exception reaches the catch in startThread, which sets
                // m_errCode to Fail.
                Debug.Log("Download failed");
                Debug.LogException(we);

                return DownloadFileResumableRet.FAILED;
            }
            catch (UnauthorizedAccessException)
            {
                Debug.Log("Failed to create file");
                return DownloadFileResumableRet.FAILED;
            }
            catch (ArgumentException)
            {
                Debug.Log("Failed to create file");
                return DownloadFileResumableRet.FAILED;
            }
        }

        /// <summary>
        /// 清除除了当前当前版本安装文件的其他文件和目录
        /// 用于清理下载下来的安装包和第三方的文件
        /// </summary>
        /// <param name="targetVersion"></param>
        /// <param name="tempDir"></param>
        public void ClearTempDir(int targetVersion, string tempDir)
        {
            clearTempDirExceptForPackFile(makeLocalPackFileName(targetVersion), tempDir);
        }

        /// <summary>
        /// 清除临时文件夹下所有文件和目录
        /// 用于清理数据包文件、安装过程中释放出来的第三方文件
        /// </summary>
        /// <param name="tempDir"></param>
        public void ClearTempDir(string tempDir)
        {
            clearTempDir_internal(null, null, tempDir);
        }

        /// <summary>
        /// A null predicate means every file or every subfolder is removed, and a null tempDir
        /// falls back to the configured temp folder. The first IOException ends the whole pass, so
        /// any entries after it are left in place.
        /// </summary>
        private void clearTempDir_internal(Func<string, bool> fileRemovePred = null, Func<string, bool> dirRemovePred = null, string tempDir = null)
        {
            try
            {
                var files = Directory.GetFiles(tempDir ?? m_config.tempDir);
                foreach (var file in files)
                {
                    if (fileRemovePred == null || fileRemovePred(file))
                    {
                        SafeDeleteFile(file);
                    }
                }

                var dirs = Directory.GetDirectories(tempDir ?? m_config.tempDir);

                foreach (var dir in dirs)
                {
                    if (dirRemovePred == null || dirRemovePred(dir))
                    {
                        // Deletes the folder recursively, with everything inside it.
                        Directory.Delete(dir, true);
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// 清除目标文件夹下所有的文件和目录，除了指定的文件名以外
        /// </summary>
        /// <param name="localPackName"></param>
        private void clearTempDirExceptForPackFile(string localPackName, string tempDir)
        {
            Debug.Log("clearTempDirExceptForPackFile: " + localPackName);

            // Files are kept by substring match on the full path, so with target 7 on Android the
            // file "<tempDir>/installer_7.apk" survives while every other file goes. All
            // subfolders are removed because the folder predicate is null.
            clearTempDir_internal(
                file => file.IndexOf(localPackName) < 0,
                null,
				tempDir);
        }

        /// <summary>
        /// 启动线程来执行请求，并且添加线程锁防止同时进行多个进程的安装
        /// </summary>
        /// <param name="func"></param>
        /// <param name="exceptionHandler"></param>
        /// <returns></returns>
        private bool startThread(ThreadStart func, Action<Exception> exceptionHandler = null)
        {
            // The lock makes the check and the start happen as one step, so two callers cannot
            // both see no live thread and each start an install.
            lock (m_threadLock)
            {
                if (m_curThread == null || !m_curThread.IsAlive)
                {
                    m_curThread = new Thread(() =>
                    {
                        try
                        {
                            func();
                        }
                        catch (Exception ex)
                        {
                            // An exception from func() would otherwise leave m_errCode at OK.
                            // exceptionHandler is called on the worker thread, not on the caller's
                            // thread.
                            m_errCode = ErrorCode.Fail;
                            if (exceptionHandler != null)
                            {
                                exceptionHandler(ex);
                            }
                        }

                        // The worker cannot take this lock until startThread has released it after
                        // the assignment and Start. Because of that, the null written here can
                        // never be overwritten by the assignment above.
                        lock (m_threadLock)
                        {
                            m_curThread = null;
                        }
                    });

                    m_curThread.Start();
                    return true;
                }
            }
            return false;
        }

        public ErrorCode getErrorCode()
        {
            return m_errCode;
        }

        public string getStatusText()
        {
            return m_statusText;
        }

        public string getErrorText()
        {
            return m_errorText;
        }

        /// <summary>
        /// 当前是否有安装程序正在运行（通过线程锁判断）
        /// </summary>
        /// <returns></returns>
        public bool isBusy()
        {
            lock (m_threadLock)
            {
                // Stays true from the moment startThread starts the worker until its final lock
                // block clears m_curThread.
                return m_curThread != null && m_curThread.IsAlive;
            }
        }

        public bool cancel()
        {
            // Only sets a flag. The worker sees it at the next progress notification, where
            // progressCallback returns false, and install() then returns Cancel.
            m_isCanceled = true;
            return true;
        }

        public double getTotalProgress()
        {
            return m_totalProgress;
        }

        public double getCurrentProgress()
        {
            return m_currentProgress;
        }

        #region members
        static Launcher m_instance = new Launcher();    // launcher单例
        LauncherConfig m_config;                        // launcher配置
        StringTable m_stringTable;                      // 说明本地化字段表
        long m_updateTotalSize = 0;                     // 下载时的总大小，用来做验证
        Thread m_curThread;                             // 当前运行安装的线程
        object m_threadLock = new object();             // 线程锁，保证当前同时只有一个请求进行

        /// <summary>
        /// These two fields are written and read on different threads, the worker and the poller,
        /// so they are volatile to make each read see the latest write.
        /// </summary>
        volatile ErrorCode m_errCode = ErrorCode.OK;    // 记录上一次下载出现的错误
        volatile bool m_isCanceled = false;

        String m_statusText = String.Empty;
        String m_errorText = String.Empty;
        double m_totalProgress = 0;                     // 所有下载数据的总进度
        double m_currentProgress = 0;                   // 当前正在下载数据的进度

        #endregion

        #region 第三方解压接口
        const String IMPORT_NAME = "AzureMobile";

        [DllImport(IMPORT_NAME)]
        static private extern bool Launcher_unpack7zPack([MarshalAs(UnmanagedType.LPWStr)] String packPath, [MarshalAs(UnmanagedType.LPWStr)] String destDir);

        #endregion
    }
}
