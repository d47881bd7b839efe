/*
 * Turns bundle files into Unity AssetBundles and reports each result through an onFinish callback
 * that gets the bundle (null on failure), its parsed header and a BundleFileInfo. Both public
 * loaders first look in the cache for a split pair: a data file plus a ".dep" file holding the
 * header. On a miss they read the source stream and parse the header. If the header carries the
 * SepFile option, the stream is split into that pair and loaded from it. Otherwise the bundle is
 * created from the rest of the stream, either from memory when compressed or straight from disk at
 * an offset. Asynchronous work is scheduled on one shared TaskQueue.
 */
using System;
using System.Collections;

using System.IO;
using UnityEngine;
using Debug = UnityEngine.Debug;


namespace AssetUtility
{

    public static class ResourceLoader
    {
        /// <summary>
        /// When true, a stream whose total Length is below CreateImmidiateThreshold is created
        /// synchronously instead of through a coroutine; with the default threshold of 0 no stream
        /// qualifies.
        /// </summary>
        public static bool EnableCreateImmidiateThreshold = false;
        private static int m_CreateImmidiateThreshold = 0;
        /// <summary>
        /// Computed on first access and then kept, so a cache path built while EntryPoint.Instance
        /// was null stays on persistentDataPath for the rest of the process.
        /// </summary>
        private static string m_CachePath = null;
        public static string CachePath
        {
            get
            {
                if (m_CachePath == null)
                {
                    // The trailing slash lets GetCacheFileAbsPath append a relative path directly,
                    // e.g. AssetsPath "/data" and "ui/a.bundle" give "/data/cache/ui/a.bundle".
                    m_CachePath = EntryPoint.Instance != null ? 
                        EntryPoint.Instance.AssetsPath + @"/cache/" : 
                        Application.persistentDataPath + @"/cache/";
                }

                return m_CachePath;
            }
        }

        /// <summary>
        /// The one queue shared by every loader in this class; GetTaskQueue runs CheckInit on it
        /// before handing it out, while LoadTimeLimit reads and writes it without that call.
        /// </summary>
        private static TaskQueue m_taskQueue = new TaskQueue("ResourceLoader");

        public static float LoadTimeLimit
        {
            get { return m_taskQueue.ActionTimeLimit; }
            set { m_taskQueue.ActionTimeLimit = value; }
        }


        public static int CreateImmidiateThreshold
        {
            get { return m_CreateImmidiateThreshold; }
            set { m_CreateImmidiateThreshold = value; }
        }

        public static TaskQueue GetTaskQueue()
        {
            m_taskQueue.CheckInit();
            return m_taskQueue;
        }

        /// <summary>
        /// The warning is not logged right away; it is queued with AddActionInSubThread and is
        /// written when the queue runs its sub-thread actions.
        /// </summary>
        public static void LogWarningInSubThread(string s)
        {
            TaskQueue queue = ResourceLoader.GetTaskQueue();
            queue.AddActionInSubThread(() => { Debug.LogWarning(s); });
        }

        /// <summary>
        /// Starts an asynchronous load from memory and polls once per frame until it is done.
        /// onFinish gets null when no request was created or the finished request holds no bundle.
        /// </summary>
        private static IEnumerator LoadMainAssetCoroutine(byte[] fileData, Action<AssetBundle> onFinish)
        {
            AssetBundleCreateRequest request = AssetBundle.LoadFromMemoryAsync(fileData);
            fileData = null;
            if (request == null)
            {
                if (onFinish != null)
                {
                    onFinish(null);
                }

                yield break;
            }

            while (!request.isDone)
            {
                yield return null;
            }

            if (request.assetBundle == null)
            {
                if (onFinish != null)
                {
                    onFinish(null);
                }

                yield break;
            }

            if (onFinish != null)
            {
                onFinish(request.assetBundle);
            }
        }

        /// <summary>
        /// Copies exactly length bytes from the current stream position in 1024-byte chunks, e.g.
        /// 2500 bytes are read as 1024, 1024 and 452. FileMode.Create truncates any existing file,
        /// and a short read throws instead of writing a gap.
        /// </summary>
        static private void WriteStreamToFile(string filePath, AFileStream stream, int length)
        {
            using (FileStream output = File.Open(filePath, FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = new byte[1024];
                int remaining = length;
                while (remaining > 0)
                {
                    int num = Math.Min(remaining, buffer.Length);
                    int numRead = stream.Read(buffer, 0, num);
                    if (num != numRead)
                    {
                        throw new System.Exception("some thing is wrong");
                    }

                    remaining -= num;
                    output.Write(buffer, 0, num);
                }
            }
        }

        /// <summary>
        /// Expects the header to be read already, so the stream sits at the start of the bundle
        /// data. A compressed stream is read fully into memory and loaded from there. An
        /// uncompressed one is closed and Unity reads the bundle straight from the underlying file
        /// at the computed offset, which avoids a copy. Failures reach onFinish with a null bundle
        /// and header and a zero length, but keep the createFromFile flag of the branch that was
        /// taken.
        /// </summary>
        private static IEnumerator AsyncLoadAssetBundleCoroutine(AFileStream stream, ECAssetBundleHeader bh, 
            Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onFinish, string path, int priority)
        {
            if (stream == null)
            {
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = false
                    });
                }
                yield break;
            }

            // Counts only the bytes left after the header, and must fit in an int.
            int fileLength = (int)(stream.Length - stream.Position);
            bool createFromFile;
            AssetBundleCreateRequest request;
            if (stream.isCompressed)
            {
                createFromFile = false;
                byte[] fileData;
                using (stream)
                {
                    fileData = new byte[fileLength];
                    stream.Read(fileData, 0, fileLength);
                }
                request = AssetBundle.LoadFromMemoryAsync(fileData);
                fileData = null;
                if (Debug.isDebugBuild)
                {
                    UnityEngine.Debug.LogError("LoadFromMemoryAsync: " + path);
                }
            }
            else
            {
                createFromFile = true;
                string fileName = stream.FileName;
                // FileOffset places the stream inside its containing file, so adding Position
                // gives the absolute byte where the bundle data begins.
                long offset = stream.FileOffset + stream.Position;
                stream.Dispose();
                request = AssetBundle.LoadFromFileAsync(fileName, 0, (ulong)offset);
            }
            if (request == null)
            {
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = createFromFile 
                    });
                }
                yield break;
            }

            // Priority applies only on this asynchronous path; the immediate paths ignore it.
            request.priority = priority;

            while (!request.isDone)
            {
                yield return null;
            }

            if (request.assetBundle == null)
            {
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = createFromFile 
                    });
                }
                yield break;
            }

            if (onFinish != null)
            {
                onFinish(
                    request.assetBundle,
                    bh,
                    new BundleFileInfo
                    {
                        fileLength = fileLength,
                        createFromFile = createFromFile
                    }
                    );
            }
        }


        /// <summary>
        /// Parses the header and then creates the bundle synchronously within the coroutine's first
        /// step, so no frame is yielded before onFinish runs.
        /// </summary>
        private static IEnumerator LoadAssetBundleCoroutine(AFileStream stream, 
            Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onFinish, string path)
        {
            ECAssetBundleHeader bh = new ECAssetBundleHeader();
            bh.Load(stream);

            CreateBundleImmediate(stream, bh, onFinish, path);
            yield break;
        }

        /// <summary>
        /// The blocking counterpart of AsyncLoadAssetBundleCoroutine, with the same memory and file
        /// branches. Unlike the coroutine it always passes the header and real fileLength to
        /// onFinish, even when the bundle came back null. The Begin and End logging calls bracket
        /// both branches, the file load included.
        /// </summary>
        private static void CreateBundleImmediate(AFileStream stream, ECAssetBundleHeader bh,
            Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onFinish, string path)
        {
            if (stream == null)
            {
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = false 
                    });
                }
                return;
            }

            int fileLength = (int)(stream.Length - stream.Position);
            bool createFromFile;
            AssetBundle bundle;
            if (stream.isCompressed)
            {
                createFromFile = false;
                byte[] fileData;
                using (stream)
                {
                    fileData = new byte[fileLength];
                    stream.Read(fileData, 0, fileLength);
                }
                ResourceManager.LogCreateFromMemoryImmediateBegin();
                bundle = AssetBundle.LoadFromMemory(fileData);
                if (bundle == null)
                {
                    UnityEngine.Debug.LogWarning("AssetBundle.CreateFromMemoryImmediate return null: " + path);
                }
                ResourceManager.LogCreateFromMemoryImmediateEnd(path);
                fileData = null;
                if (Debug.isDebugBuild)
                {
                    UnityEngine.Debug.LogError("LoadFromMemory: " + path);
                }
            }
            else
            {
                createFromFile = true;
                string fileName = stream.FileName;
                long offset = stream.FileOffset + stream.Position;
                stream.Dispose();
                ResourceManager.LogCreateFromMemoryImmediateBegin();
                bundle = AssetBundle.LoadFromFile(fileName, 0, (ulong)offset);
                if (bundle == null)
                {
                    UnityEngine.Debug.LogWarning("AssetBundle.LoadFromFile return null: " + path);
                }
                ResourceManager.LogCreateFromMemoryImmediateEnd(path);
            }
            
            if (onFinish != null)
            {
                onFinish(
                    bundle,
                    bh,
                    new BundleFileInfo
                    {
                        fileLength = fileLength,
                        createFromFile = createFromFile
                    }
                    );
            }
        }

        /// <summary>
        /// Any exception from the split is logged and turned into false with a fresh empty header,
        /// so callers go on to the direct creation path.
        /// </summary>
        private static bool SaveSepFileToCache(AFileStream stream, string sepFilePath, string depFilePath, out ECAssetBundleHeader bh)
        {
            try
            {
                return SaveSepFileToCacheInner(stream, sepFilePath, depFilePath, out bh);
            }
            catch (Exception e)
            {
                bh = new ECAssetBundleHeader();
                Debug.LogException(new Exception("failed to SaveSepFileToCache with path: " + sepFilePath, e));
                return false;
            }
        }

        /// <summary>
        /// Reading the header advances the stream. With SepFile set, the header size equals the
        /// position afterwards, e.g. 64 bytes of header in a 10064-byte stream. The stream is then
        /// seeked back by that amount, the 64 header bytes go to the .dep file and the remaining
        /// 10000 to the data file. Without SepFile, false is returned with the header loaded and
        /// the stream left just past it. A null stream gives a null header.
        /// </summary>
        private static bool SaveSepFileToCacheInner(AFileStream stream, string sepFilePath, string depFilePath, out ECAssetBundleHeader bh)
        {
            if (stream == null)
            {
                bh = null;
                return false;
            }
            bh = new ECAssetBundleHeader();
            bh.Load(stream);
            if ((bh.option & ECAssetBundleHeader.BundleOption.SepFile)  != 0)
            {
                int sepFileOffset = (int)(stream.Position);
                string tempPath = Path.GetDirectoryName(sepFilePath);
                Directory.CreateDirectory(tempPath);
                // Both old files are removed before writing, which clears the way for File.Move
                // below, since Move does not overwrite an existing destination.
                File.Delete(sepFilePath);
                File.Delete(depFilePath);

                stream.Seek(-sepFileOffset, SeekOrigin.Current);

                // Each file is written under a .tmp name and then moved into place. The data file
                // is moved last, so finding both names present means the split finished.
                string tempFile = depFilePath + ".tmp";
                WriteStreamToFile(tempFile, stream, sepFileOffset);
                File.Move(tempFile, depFilePath);
                
                tempFile = sepFilePath + ".tmp";
                WriteStreamToFile(tempFile, stream, (int)(stream.Length - stream.Position));
                File.Move(tempFile, sepFilePath);
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Order: a cached split pair wins. Otherwise the file is read, either on the calling
        /// thread (syncIO) or through FileLoader.AsyncLoadFile, and a split is tried. After that
        /// comes synchronous creation (createImmediate or the size threshold) or the prioritized
        /// coroutine. The syncIO branch queues its follow-up work with main-thread calls, and the
        /// other branch uses sub-thread calls.
        /// </summary>
        public static void AsyncLoadAssetBundle(string path, bool syncIO, bool createImmediate,
            Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onFinish,
            int priority)
        {
            TaskQueue queue = GetTaskQueue();
            string sepFilePath = GetCacheFileAbsPath(path);
            string depFilePath = sepFilePath + ".dep";
            if (File.Exists(sepFilePath) && File.Exists(depFilePath))
            {
                // Even on a cache hit the load is queued rather than run inline, so in this branch
                // onFinish is not called before the method returns.
                queue.AddActionInMainThread(() =>
                {
                        LoadAssetBundleFromSepFile(sepFilePath, depFilePath, onFinish);
                });
                return;
            }
        
            if (syncIO)
            {
                AFileStream stream = LoadFile(path);
                if (stream == null)
                {
                    UnityEngine.Debug.LogWarning("Failed to AsyncLoadFile: " + path);
                    queue.AddActionInSubThread(() =>
                    {
                        if (onFinish != null)
                        {
                            onFinish(null, null, new BundleFileInfo 
                            { 
                                fileLength = 0, 
                                createFromFile = false 
                            });
                        }
                    });
                    return;
                }

                ECAssetBundleHeader bh;
                // On success the split files hold everything needed, so the source stream is
                // closed. On failure the stream stays open and positioned after the header for the
                // creation step.
                if (SaveSepFileToCache(stream, sepFilePath, depFilePath, out bh))
                {
                    stream.Dispose();
                    queue.AddActionInMainThread(() =>
                    {
                            LoadAssetBundleFromSepFile(sepFilePath, depFilePath, onFinish);
                    });
                    return;
                }

                bool createFromMemoryImmediate = false;
                // Compares the whole stream length, header included, against the threshold.
                if (EnableCreateImmidiateThreshold) createFromMemoryImmediate = stream.Length < CreateImmidiateThreshold;
            
                if (createImmediate || createFromMemoryImmediate)
                {
                    queue.AddActionInMainThread(() =>
                    {
                        CreateBundleImmediate(stream, bh, onFinish, path);
                    });
                }
                else
                {
                    queue.AddCoroutineInMainThread(AsyncLoadAssetBundleCoroutine(stream, bh, onFinish, path, priority));
                }
            }
            else
            {
                // Runs once the file has been read; every follow-up action from here goes through
                // the queue's sub-thread methods.
                FileLoader.AsyncLoadFile(path, stream =>
                {
                    if (stream == null)
                    {
                        queue.AddActionInSubThread(() =>
                        {
                            UnityEngine.Debug.LogWarning("Failed to AsyncLoadFile: " + path);

                            if (onFinish != null)
                            {
                                onFinish(null, null, new BundleFileInfo 
                                { 
                                    fileLength = 0, 
                                    createFromFile = false 
                                });
                            }
                        });
                        return;
                    }

                    ECAssetBundleHeader bh;
                    if (SaveSepFileToCache(stream, sepFilePath, depFilePath, out bh))
                    {
                        stream.Dispose();
                        queue.AddActionInSubThread(() =>
                        {
                            LoadAssetBundleFromSepFile(sepFilePath, depFilePath, onFinish);
                        });
                        return;
                    }

                    bool createFromMemoryImmediate = false;
                    if (EnableCreateImmidiateThreshold) createFromMemoryImmediate = stream.Length < CreateImmidiateThreshold;

                    if (createImmediate || createFromMemoryImmediate)
                    {
                        queue.AddActionInSubThread(() =>
                        {
                            CreateBundleImmediate(stream, bh, onFinish, path);
                        });
                    }
                    else
                    {
                        queue.AddCoroutineInSubThread(AsyncLoadAssetBundleCoroutine(stream, bh, onFinish, path, priority));
                    }
                });
            }
        } 

        /// <summary>
        /// Plain concatenation: srcpath must be relative and must not start with a separator, since
        /// none is added.
        /// </summary>
        public static string GetCacheFileAbsPath(string srcpath)
        {
            return CachePath + srcpath;
        }

        /// <summary>
        /// Reads the header from the .dep file and loads the data file from its start with no
        /// offset, reporting createFromFile as true. Only IOException and IsolatedStorageException
        /// are turned into a null result; other exceptions propagate. A null bundle from
        /// LoadFromFile is still passed on together with the parsed header.
        /// </summary>
        public static void LoadAssetBundleFromSepFile(string path, string depFilePath, Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onFinish)
        {
            ECAssetBundleHeader bh;
            try
            {
                using(FileStream stream = File.OpenRead(depFilePath))
                {
                    bh = new ECAssetBundleHeader();
                    bh.Load(stream);
                }
            }
            catch (IOException e)
            {
                UnityEngine.Debug.LogWarning("LoadAssetBundleFromSepFile failed to read header from " + depFilePath + ": " + e);
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = false 
                    });
                }
                return;
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException e)
            {
                UnityEngine.Debug.LogWarning("LoadAssetBundleFromSepFile failed to read header from " + depFilePath + ": " + e);
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = false 
                    });
                }
                return;
            }
            // fileLength here is the size of the data file alone, which matches the post-header
            // length reported by the other paths.
            int fileLength = (int)(new System.IO.FileInfo(path).Length);
            AssetBundle bundle = AssetBundle.LoadFromFile(path);
            
            if (onFinish != null)
            {
                onFinish(
                    bundle,
                    bh,
                    new BundleFileInfo
                    {
                        fileLength = fileLength,
                        createFromFile = true
                    }
                    );
            }
        }

        /// <summary>
        /// Follows the same cache, split and create order as AsyncLoadAssetBundle but runs
        /// everything on the calling thread without the queue, so onFinish has run by the time this
        /// returns.
        /// </summary>
        public static void LoadAssetBundleImmediate(string path, Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onFinish)
        {
            string sepFilePath = GetCacheFileAbsPath(path);
            string depFilePath = sepFilePath + ".dep";
            if (File.Exists(sepFilePath) && File.Exists(depFilePath))
            {
                LoadAssetBundleFromSepFile(sepFilePath, depFilePath, onFinish);
                return;
            }
        
            AFileStream stream = LoadFile(path);
            if (stream == null)
            {
                if (onFinish != null)
                {
                    onFinish(null, null, new BundleFileInfo 
                    { 
                        fileLength = 0, 
                        createFromFile = false                    
                    });
                }
                return;
            }

            ECAssetBundleHeader bh;
            if (SaveSepFileToCache(stream, sepFilePath, depFilePath, out bh))
            {
                stream.Dispose();
                LoadAssetBundleFromSepFile(sepFilePath, depFilePath, onFinish);
                return;
            }

            // Reached when no split happened; the stream is positioned just past the header, as
            // CreateBundleImmediate expects.
            CreateBundleImmediate(stream, bh, onFinish, path);
        }

        /// <summary>
        /// Adds a warning on failure to FileLoader.LoadFile and passes its null result through to
        /// the caller.
        /// </summary>
        private static AFileStream LoadFile(string path)
        {
            AFileStream stream = FileLoader.LoadFile(path);
            if (stream == null)
            {
                UnityEngine.Debug.LogWarning("Failed to LoadFile: " + path);
            }
            return stream;
        }

        
    }


}
