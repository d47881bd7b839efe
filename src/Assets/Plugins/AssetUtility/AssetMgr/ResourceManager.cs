using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace AssetUtility
{
    public sealed class ResourceManager
    {
        /// <summary>
        /// Prefixes each message with the current frame number, e.g. "F120: text", and always
        /// appends it to the in-memory buffer that GetLog returns; it reaches the Unity console
        /// only when printing was switched on through EnableLog. Callers check m_bEnableLog
        /// themselves before calling.
        /// </summary>
        private static void Log(string str)
        {
            string logString = string.Format("F{0}: {1}", Time.frameCount, str);
            m_logs.AppendLine(logString);
            if (m_bPrintLog)
            {
                Debug.Log(logString);
            }
        }
        /// <summary>
        /// Returns the whole buffer since logging was last enabled, including the totals EnableLog
        /// appends when logging is turned off.
        /// </summary>
        public static string GetLog()
        {
            return m_logs.ToString();
        }
        /// <summary>
        /// Stores the start time for the next LogCreateFromMemoryImmediateEnd call; begin and end
        /// must be called in that order because they share one static timestamp, and nothing is
        /// recorded while logging is disabled.
        /// </summary>
        public static void LogCreateFromMemoryImmediateBegin()
        {
            if (m_bEnableLog)
            {
                m_lastCreateFromMemoryImmediateEndTime = Time.realtimeSinceStartup;
            }
        }
        /// <summary>
        /// Adds the real time elapsed since the matching begin call to the total that EnableLog
        /// reports, and logs it in milliseconds; e.g. a begin at 10.000 s and an end at 10.025 s
        /// logs 25 ms.
        /// </summary>
        public static void LogCreateFromMemoryImmediateEnd(string path)
        {
            if (m_bEnableLog)
            {
                float loadTime = Time.realtimeSinceStartup - m_lastCreateFromMemoryImmediateEndTime;
                m_totalCreateFromMemoryImmediateEndTime += loadTime;
                Log(string.Format("{0} CreateFromMemoryImmediate: {1} @ {2} ms", Time.frameCount, path, loadTime * 1000));
            }
        }

        /// <summary>
        /// One entry per unified path, holding the main asset, its bundle, the bundle header with
        /// its dependency list and options, the state of any running load, and the links for the
        /// LRU list. The manager's head and rear sentinels are also instances of this class, but
        /// they are never put in the map.
        /// </summary>
        private class AssetCache
        {
            public string path;
            /// <summary>
            /// Weak, so the cache by itself does not keep the asset alive; Asset reads null once
            /// the object has been released.
            /// </summary>
            public WeakReference asset;               // asset main body
            /// <summary>
            /// Strong reference to the same object. SetAsset sets it, and it is cleared when
            /// dependedLoadingCount drops to zero, so the asset stays reachable while any request
            /// on it, or on an asset that depends on it, is still pending.
            /// </summary>
            public UnityEngine.Object dependedLoadingAssetRef; // holder for preventing unexpected GC
            private AssetBundle assetBundle = null;
            /// <summary>
            /// Header delivered with the bundle. Its deps list drives every recursive walk, and
            /// null is treated as a leaf with no dependencies.
            /// </summary>
            public ECAssetBundleHeader assetDepends;
            public BundleFileInfo bundleFileInfo;
            /// <summary>
            /// While set, new requests for this path join the running load instead of starting
            /// another.
            /// </summary>
            public bool bLoading = false;            // true for bLoading, false after bLoaded
            /// <summary>
            /// Number of requests that joined while the entry was loading; CacheFinishLoading adds
            /// a matching count to the children for each one, then resets it.
            /// </summary>
            public int concurrentLoadingCount;
            /// <summary>
            /// Multicast callback that collects the starter's and all joiners' callbacks;
            /// CacheFinishLoading detaches it before invoking so that a new load can begin.
            /// </summary>
            public Action<UnityEngine.Object> onLoadFinish;

            /// <summary>
            /// Number of unfinished requests that need this entry, whether they asked for it
            /// directly or for an asset that depends on it; bundles are only released while it is
            /// zero.
            /// </summary>
            public int dependedLoadingCount = 0;

            public AssetCache prevLRUCache = null;
            public AssetCache nextLRUCache = null;
            /// <summary>
            /// Frame number of the last refresh, which ShouldReleaseLRUCache compares with the
            /// current frame.
            /// </summary>
            public int LRUAccessTime;

            public void IncDependedLoadingCount()
            {
                ++dependedLoadingCount;
            }
            /// <summary>
            /// If decrements outnumber increments, logs an error and clamps the count at zero. Once
            /// nothing depends on the entry, the strong reference is dropped and the asset is held
            /// only weakly.
            /// </summary>
            public void DecDependedLoadingCount()
            {
                --dependedLoadingCount;
                if (dependedLoadingCount < 0)
                {
                    Debug.LogError("bad dependedLoadingCount, something is wrong");
                    dependedLoadingCount = 0;
                }
                if (dependedLoadingCount == 0)
                {
                    dependedLoadingAssetRef = null;
                }
            }

            public UnityEngine.Object Asset
            {
                get { return asset.Target as UnityEngine.Object; }
            }
            /// <summary>
            /// Sets both references, so a freshly loaded asset is held strongly until the pending
            /// count returns to zero; passing null clears both.
            /// </summary>
            public void SetAsset(UnityEngine.Object unityAsset)
            {
                asset.Target = unityAsset;
                dependedLoadingAssetRef = unityAsset;
            }

            /// <summary>
            /// An entry in the middle of a load reports no asset, even if an earlier load left one
            /// alive, so callers never receive an object the running load may replace.
            /// </summary>
            public UnityEngine.Object GetAssetIfReady()
            {
                if (bLoading)
                    return null;
                return Asset;
            }
            public AssetBundle AssetBundle
            {
                get { return assetBundle; }
            }
            /// <summary>
            /// Giving a different bundle unloads the old one first; giving the same bundle again
            /// does nothing.
            /// </summary>
            public void SetAssetBundle(AssetBundle value)
            {
                if (assetBundle != value)
                {
                    UnloadAssetBundle();
                    assetBundle = value;
                }
            }

            /// <summary>
            /// Unload(false) releases only the bundle and leaves objects already loaded from it,
            /// such as Asset, in memory; the entry can load the bundle again later.
            /// </summary>
            public void UnloadAssetBundle()
            {
                if (assetBundle != null)
                {
                    assetBundle.Unload(false);
                    assetBundle = null;
                }
            }
            /// <summary>
            /// Returns true when the asset is gone and no load is running, whether or not a bundle
            /// was actually held; returns false and keeps the bundle otherwise.
            /// </summary>
            public bool UnloadUnusedAssetBundle()
            {
                if (Asset == null && !bLoading)
                {
                    UnloadAssetBundle();
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Releases the bundle and drops both asset references; the null check skips an entry
            /// whose WeakReference was never created.
            /// </summary>
            public void Unload()
            {
                UnloadAssetBundle();
                if (asset != null)
                {
                    SetAsset(null);
                }
            }
        }

        /// <summary>
        /// Every entry, keyed by its UnifyPath form. Lookups with the indexer throw for a key that
        /// was never loaded, so callers pass paths that have already gone through
        /// LoadOrResolveResourceInternal.
        /// </summary>
        private Dictionary<string, AssetCache> m_assetCacheMap = new Dictionary<string, AssetCache>();
        /// <summary>
        /// Count of real entries between the two sentinels, kept in step by PushBackCacheToLRU and
        /// RemoveCacheFromLRU, and read by ShouldReleaseLRUCache.
        /// </summary>
        private int m_assetLRUCacheCount = 0;
        /// <summary>
        /// Sentinel at the least recently used end. Together with the rear sentinel, it lets
        /// insertion and removal relink neighbours without null checks.
        /// </summary>
        AssetCache m_assetLRUCacheHead = new AssetCache();
        AssetCache m_assetLRUCacheRear = new AssetCache();
        /// <summary>
        /// Paths whose asset must stay cached, filled by AddDonotReleaseResPath and by shader
        /// dependencies; ShouldKeepResCache checks it.
        /// </summary>
        private HashSet<string> m_donotReleaseResPathSet = new HashSet<string>();
        /// <summary>
        /// Strong references that keep pinned objects such as shaders alive in spite of the weak
        /// cache references. IsMaterialHasAllTexture also takes presence here as proof that a
        /// material's shader was set by this loader.
        /// </summary>
        private Dictionary<UnityEngine.Object, bool> m_donotReleaseAssetHolder = new Dictionary<UnityEngine.Object, bool>(ObjectRefEqualityComparer<UnityEngine.Object>.Instance);
        /// <summary>
        /// When true, UnloadCachedBundleRecursively stops queueing bundles flagged
        /// ReleaseBundleAfterAssetReleased.
        /// </summary>
        bool m_disableBundleAfterAssetReleased = false;
        /// <summary>
        /// Paths waiting for release once their asset is gone. m_tempBundlePathList is a spare set
        /// that CheckReleaseBundleAfterAssetReleased swaps in, so no set is allocated per call.
        /// </summary>
        HashSet<string> m_BundleAfterAssetReleased = new HashSet<string>();
        HashSet<string> m_tempBundlePathList = new HashSet<string>();
        private static ResourceManager m_instance;
        private static TaskQueue m_finishLoadingTaskQueue;
        /// <summary>
        /// Links the sentinels into an empty list and starts the release coroutine on the
        /// ResourceLoader task queue, so the first Instance access also starts LRU ageing.
        /// </summary>
        private ResourceManager()
        {
            m_assetLRUCacheHead.nextLRUCache = m_assetLRUCacheRear;
            m_assetLRUCacheRear.prevLRUCache = m_assetLRUCacheHead;
            ResourceLoader.GetTaskQueue().StartCoroutine(ReleaseLRUCacheCoroutine());
        }

        /// <summary>
        /// Created on first use; every static entry point reaches the shared state through this
        /// property.
        /// </summary>
        public static ResourceManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ResourceManager();
                }
                return m_instance;
            }
        }

        void IncDependedLoadingCount(AssetCache cache)
        {
            cache.IncDependedLoadingCount();
        }

        /// <summary>
        /// Adds one to every entry below this one through the whole dependency tree, but not to
        /// this entry, whose count the caller has already raised. A dependency reachable by two
        /// routes is counted once per route, matching DecDependedLoadingCountRecursively, which
        /// walks the same way. Each dependency path must already be in the map.
        /// </summary>
        private void IncChildrenDependedLoadingCount(AssetCache cache)
        {
            if (cache.assetDepends != null)
            {
                for (int i = 0; i < cache.assetDepends.deps.Length; ++i)
                {
                    ECAssetBundleHeader.DepInfo depInfo = cache.assetDepends.deps[i];
                    AssetCache depCache = m_assetCacheMap[depInfo.path];
                    IncDependedLoadingCount(depCache);
                    IncChildrenDependedLoadingCount(depCache);
                }
            }
        }

        /// <summary>
        /// Undoes one request across the tree, so this entry and every descendant lose one. For
        /// example, if A depends on B and C and all three stand at 1, all reach 0 and drop their
        /// strong asset references.
        /// </summary>
        void DecDependedLoadingCountRecursively(AssetCache cache)
        {
            cache.DecDependedLoadingCount();
            if (cache.assetDepends != null)
            {
                for (int i = 0; i < cache.assetDepends.deps.Length; ++i)
                {
                    ECAssetBundleHeader.DepInfo depInfo = cache.assetDepends.deps[i];
                    AssetCache depCache = m_assetCacheMap[depInfo.path];
                    DecDependedLoadingCountRecursively(depCache);
                }
            }
        }

        /// <summary>
        /// Ages are measured in frames, not seconds.
        /// </summary>
        int GetTime()
        {
            return Time.frameCount;
        }

        /// <summary>
        /// An entry is in the list exactly when both links are set, because RemoveCacheFromLRU
        /// clears both and each sentinel has one null link.
        /// </summary>
        bool IsCacheInLRU(AssetCache cache)
        {
            return cache.prevLRUCache != null && cache.nextLRUCache != null;
        }

        /// <summary>
        /// The entry must be in the list. Removal clears its links, which is why
        /// ReleaseLRUCacheCoroutine reads the next link before removing.
        /// </summary>
        private void RemoveCacheFromLRU(AssetCache cache)
        {
            AssetCache prev = cache.prevLRUCache;
            AssetCache next = cache.nextLRUCache;
            prev.nextLRUCache = next;
            next.prevLRUCache = prev;
            cache.prevLRUCache = null;
            cache.nextLRUCache = null;
            m_assetLRUCacheCount--;
        }

        /// <summary>
        /// Inserts just before the rear sentinel, making the entry the most recently used. The
        /// entry must not already be in the list, or both the count and the links go wrong.
        /// </summary>
        private void PushBackCacheToLRU(AssetCache cache)
        {
            AssetCache last = m_assetLRUCacheRear.prevLRUCache;
            AssetCache end = m_assetLRUCacheRear;
            last.nextLRUCache = cache;
            end.prevLRUCache = cache;
            cache.prevLRUCache = last;
            cache.nextLRUCache = end;
            m_assetLRUCacheCount++;
        }

        private void MoveLRUCacheToRear(AssetCache cache)
        {
            RemoveCacheFromLRU(cache);
            PushBackCacheToLRU(cache);
        }

        /// <summary>
        /// Stamps this entry and every listed dependency with the current frame and moves each to
        /// the rear, so the list stays in access order. Entries that are not in the list are
        /// skipped, but their dependencies are still refreshed.
        /// </summary>
        private void RefreshLRUAccessTimeRecursively(AssetCache cache)
        {
            if (IsCacheInLRU(cache))
            {
                cache.LRUAccessTime = GetTime();
                MoveLRUCacheToRear(cache);
            }

            if (cache.assetDepends != null)
            {
                for (int i = 0; i < cache.assetDepends.deps.Length; ++i)
                {
                    ECAssetBundleHeader.DepInfo depInfo = cache.assetDepends.deps[i];
                    AssetCache depCache = m_assetCacheMap[depInfo.path];
                    RefreshLRUAccessTimeRecursively(depCache);
                }
            }
        }

        /// <summary>
        /// Considers only entries that have a header and no pending requests. Among those, unpinned
        /// bundles are unloaded at once, and pinned ones flagged ReleaseBundleAfterAssetReleased
        /// are queued for CheckReleaseBundleAfterAssetReleased. The walk then continues into every
        /// dependency either way.
        /// </summary>
        void UnloadCachedBundleRecursively(string path)
        {
            AssetCache cache = m_assetCacheMap[path];
            if (cache != null && cache.assetDepends != null && cache.dependedLoadingCount == 0)
            {
                if (!ShouldKeepBundle(cache))
                {
                    if (m_bEnableLog && cache.AssetBundle != null)
                    {
                        Log(Time.frameCount + " UnloadAssetBundle: " + path + "@ " + Time.realtimeSinceStartup);
                    }
                    // Uses Unload(false), so objects already taken from the bundle keep working.
                    cache.UnloadAssetBundle();
                }
                else if ((cache.assetDepends.option & ECAssetBundleHeader.BundleOption.ReleaseBundleAfterAssetReleased) == ECAssetBundleHeader.BundleOption.ReleaseBundleAfterAssetReleased)
                {
                    if (!m_disableBundleAfterAssetReleased)
                        m_BundleAfterAssetReleased.Add(path);
                }
            }

            if (cache.assetDepends != null)
            {
                for (int i = 0; i < cache.assetDepends.deps.Length; ++i)
                {
                    ECAssetBundleHeader.DepInfo depInfo = cache.assetDepends.deps[i];
                    UnloadCachedBundleRecursively(depInfo.path);
                }
            }
        }

        public bool DisableBundleAfterAssetReleased
        {
            get { return m_disableBundleAfterAssetReleased; }
            set { m_disableBundleAfterAssetReleased = value; }
        }

        /// <summary>
        /// Unloads each queued bundle whose asset has died and which is not loading. Bundles still
        /// in use are carried over to the next set, and paths no longer in the map are dropped.
        /// Swapping the two sets avoids changing the set being enumerated; e.g. with {a, b} queued
        /// and only a's asset dead, {b} remains.
        /// </summary>
        public void CheckReleaseBundleAfterAssetReleased()
        {
            if (m_BundleAfterAssetReleased.Count == 0)
                return;
            AssetCache cache;
            foreach(string path in m_BundleAfterAssetReleased)
            {
                if (!m_assetCacheMap.TryGetValue(path, out cache))
                    continue;
                if (!cache.UnloadUnusedAssetBundle())
                    m_tempBundlePathList.Add(path);
            }
            HashSet<string> temp = m_BundleAfterAssetReleased;
            m_BundleAfterAssetReleased = m_tempBundlePathList;
            m_tempBundlePathList = temp;
            m_tempBundlePathList.Clear();
        }

        /// <summary>
        /// An entry is pinned when its header carries DonotReleaseRes, or when its path was pinned
        /// explicitly or as a shader dependency.
        /// </summary>
        private bool ShouldKeepResCache(AssetCache cache)
        {
            if (cache.assetDepends != null &&
                (cache.assetDepends.option & ECAssetBundleHeader.BundleOption.DonotReleaseRes) == ECAssetBundleHeader.BundleOption.DonotReleaseRes)
            {
                return true;
            }
            if (m_donotReleaseResPathSet.Contains(cache.path))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs a non-null header, which the caller checks. A bundle is kept when its header says
        /// DonotReleaseBundle or when the entry's asset is pinned.
        /// </summary>
        private bool ShouldKeepBundle(AssetCache cache)
        {
            if ((cache.assetDepends.option & ECAssetBundleHeader.BundleOption.DonotReleaseBundle) == ECAssetBundleHeader.BundleOption.DonotReleaseBundle)
            {
                return true;
            }
            if (ShouldKeepInLRU(cache.Asset) || ShouldKeepResCache(cache))
            {
                return true;
            }
            return false;
        }

        private static bool ShouldKeepInLRU(UnityEngine.Object asset)
        {
            return false;
        }

        /// <summary>
        /// Asynchronous single load with no resolve level. A complete live cached asset is handed
        /// to onLoadFinish before this call returns; otherwise loading goes through the task queue.
        /// </summary>
        public static void AsyncLoadResource(string path,
            bool syncIO,
            bool createImmediate,
            Action<UnityEngine.Object> onLoadFinish,
            int priority)
        {
            AsyncLoadOrResolveResourceInternal(path,
                syncIO,
                createImmediate,
                ResolveLevel.None,
                onLoadFinish,
                priority);
        }

        /// <summary>
        /// Runs the load with bAsync false and returns whatever the callback stored before the call
        /// returned. If the path is already loading, the callback only joins that load, so null is
        /// returned. With logging on, the elapsed time is logged and added to the total.
        /// </summary>
        public static UnityEngine.Object LoadResource(string path)
        {
            UnityEngine.Object ret = null;
            Action<UnityEngine.Object> onLoadFinish = delegate(UnityEngine.Object asset)
            {
                ret = asset;
            };
            if (m_bEnableLog)
            {
                m_lastLoadBeginTime = Time.realtimeSinceStartup;
            }
            LoadOrResolveResource(false, path, true, true, ResolveLevel.None, onLoadFinish, 0, string.Empty, 0);
            if (m_bEnableLog)
            {
                float loadTime = Time.realtimeSinceStartup - m_lastLoadBeginTime;
                m_totalLoadTime += loadTime;
                Log(String.Format("LoadRes: {0} @ {1} ms", path, loadTime * 1000));
            }
            return ret;
        }

        /// <summary>
        /// Unifies the path first, so the cleanup inside the callback indexes the same map key that
        /// the load created. After loading, bundles of the entry and its dependencies that are not
        /// pinned or pending are released, and then the caller's callback runs.
        /// </summary>
        public static void AsyncLoadResourceAndCleanUp(string path,
            bool syncIO,
            bool createImmediate,
            Action<UnityEngine.Object> onLoadFinish,
            int priority)
        {
            path = UnifyPath(path);
            AsyncLoadOrResolveResourceInternal(path,
                syncIO,
                createImmediate,
                ResolveLevel.None,
                delegate(UnityEngine.Object asset)
                {
                    Instance.UnloadCachedBundleRecursively(path);
                    onLoadFinish(asset);
                },
                priority);
        }

        /// <summary>
        /// Works like LoadResource, then releases the bundles of the entry and its dependency tree
        /// that are not pinned or pending. The returned asset stays valid because bundles are
        /// unloaded without their objects.
        /// </summary>
        public static UnityEngine.Object LoadResourceAndCleanUp(string path)
        {
            UnityEngine.Object ret = null;
            Action<UnityEngine.Object> onLoadFinish = delegate(UnityEngine.Object asset)
            {
                ret = asset;
            };
            path = UnifyPath(path);
            if (m_bEnableLog)
            {
                m_lastLoadBeginTime = Time.realtimeSinceStartup;
            }
            LoadOrResolveResource(false, path, true, true, ResolveLevel.None, onLoadFinish, 0, string.Empty, 0);
            if (m_bEnableLog)
            {
                float loadTime = Time.realtimeSinceStartup - m_lastLoadBeginTime;
                m_totalLoadTime += loadTime;
                Log(String.Format("LoadRes: {0} @ {1} ms", path, loadTime * 1000));
            }
            Instance.UnloadCachedBundleRecursively(path);
            return ret;
        }

        /// <summary>
        /// None asks for the asset as it is. The other levels make GetResourceInCache return
        /// nothing and make LoadOrResolveResourceInternal skip its plain cached-asset shortcut.
        /// </summary>
        enum ResolveLevel
        {
            None,
            Children,
            All
        }

        static ResolveLevel IncreaseResolveLevel(ResolveLevel level)
        {
            return ResolveLevel.All;
        }

        /// <summary>
        /// True only for a material-type entry whose live Material has its shader and every named
        /// texture in place. The shader-marker dependency needs a non-null shader held in
        /// m_donotReleaseAssetHolder, and each other named dependency needs GetTexture under that
        /// name to be non-null. The first missing slot ends the scan; unnamed dependencies are
        /// ignored, and non-material entries give false.
        /// </summary>
        static bool IsMaterialHasAllTexture(AssetCache cache)
        {
            if (cache.assetDepends != null &&
                cache.assetDepends.specialType == ECAssetBundleHeader.BundleSpecialType.Material)
            {
                Material material = cache.Asset as Material;
                if (material != null)
                {
                    bool bNeedReload = false;
                    for (int i = 0; i < cache.assetDepends.deps.Length; ++i)
                    {
                        ECAssetBundleHeader.DepInfo depInfo = cache.assetDepends.deps[i];
                        if (!string.IsNullOrEmpty(depInfo.name))
                        {
                            if (depInfo.name == "#MatShader$")
                            {
                                if (material.shader == null || !Instance.m_donotReleaseAssetHolder.ContainsKey(material.shader))
                                {
                                    bNeedReload = true;
                                    break;
                                }
                            }
                            else if (material.GetTexture(depInfo.name) == null)
                            {
                                bNeedReload = true;
                                break;
                            }
                        }
                    }
                    if (m_bEnableLog)
                    {
                        Log("Check Material HasAllTexture: " + cache.path + ": " + !bNeedReload);
                    }
                    return !bNeedReload;
                }
            }
            return false;
        }

        /// <summary>
        /// Controls whether cached materials can be reused; false makes callers treat the cache as
        /// empty and load again.
        /// </summary>
        static bool MakeSureIsMaterialAndHasAllTexture(AssetCache cache)
        {
            bool hasAllTexture = IsMaterialHasAllTexture(cache);
            if (!hasAllTexture)
                return false;
            ReloadProperty(cache.Asset);
            return true;
        }

        /// <summary>
        /// Builds the cache key in lower case with forward slashes, e.g. "Art\UI\Icon.prefab"
        /// becomes "art/ui/icon.prefab"; a null path throws here.
        /// </summary>
        public static string UnifyPath(string path)
        {
            return path.ToLower().Replace('\\', '/');
        }

        /// <summary>
        /// Only warns; the dependent load goes on and counts the dependency as done.
        /// </summary>
        private static void PromptIfLoadDependFailed(string path, UnityEngine.Object dependAsset)
        {
            if (dependAsset == null)
            {
                Debug.LogWarning("Failed to resolve dependency when loading " + path);
            }
        }

        /// <summary>
        /// Logs and swallows any exception from the callback, so the loader's work after the call,
        /// such as completing its own bookkeeping, still runs.
        /// </summary>
        private static void ProtectedOnLoadFinish(string path, Action<UnityEngine.Object> onLoadFinish, UnityEngine.Object asset)
        {
            try
            {
                onLoadFinish(asset);
            }
            catch (System.Exception e)
            {
                Debug.LogWarning("Failed to invoke callback when loading: " + path);
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Returns the live asset for a path without loading anything. Returns null if the path was
        /// never requested, is still loading, was released, or is a material lacking its shader or
        /// textures.
        /// </summary>
        public static UnityEngine.Object GetResourceInCache(string path)
        {
            AssetCache cache;
            return GetResourceInCache(path, ResolveLevel.None, out cache);
        }

        /// <summary>
        /// Any resolve level other than None returns null at once, which sends callers down the
        /// loading path. cache is set whenever the path is in the map, even when the result is
        /// null.
        /// </summary>
        static UnityEngine.Object GetResourceInCache(string path, ResolveLevel resolveLevel, out AssetCache cache)
        {
            cache = null;
            if (path == null)
                return null;
            if (resolveLevel != ResolveLevel.None)
                return null;
            path = UnifyPath(path);
            if (!Instance.m_assetCacheMap.TryGetValue(path, out cache))
            {
                return null;
            }
            UnityEngine.Object asset = cache.GetAssetIfReady();
            if (asset is Material)
            {
                if (!MakeSureIsMaterialAndHasAllTexture(cache))
                    return null;
            }
            return asset;
        }

        /// <summary>
        /// Both the age in frames and the list size must pass their floors, and then the product of
        /// two linear factors must exceed 0.618. At age 1220 with 60 entries, (1200/2380)*(30/30)
        /// is about 0.50, so the bundle is kept. At age 2400 the time factor is 1.0, so 60 entries
        /// release it and 45 entries (0.5) keep it. The count factor goes above 1 past 60 entries.
        /// </summary>
        private bool ShouldReleaseLRUCache(AssetCache cache, int curTime)
        {
            const int minNotToReleaseTime = 20;
            const int maxFullReleaseTime = 2400;
            const int minNotToReleaseCount = 30;
            const int maxFullReleaseCount = 60;
            int delta = curTime - cache.LRUAccessTime;
            if (delta < minNotToReleaseTime)
                return false;
            if (m_assetLRUCacheCount < minNotToReleaseCount)
                return false;
            double timeFactor = (delta - minNotToReleaseTime) / (double)(maxFullReleaseTime - minNotToReleaseTime);
            double countFactor = (m_assetLRUCacheCount - minNotToReleaseCount) / (double)(maxFullReleaseCount - minNotToReleaseCount);
            return timeFactor * countFactor > 0.618;
        }

        /// <summary>
        /// Each pass walks from the least recently used end. Entries with pending requests are
        /// skipped and stay in place, and entries whose bundle is already gone are dropped from the
        /// list. Due bundles are unloaded and their entries removed, and the first entry with a
        /// bundle that is not yet due ends the pass.
        /// </summary>
        private IEnumerator ReleaseLRUCacheCoroutine()
        {
            while (true)
            {
                int curTime = GetTime();
                AssetCache cache = m_assetLRUCacheHead.nextLRUCache;
                while (cache != m_assetLRUCacheRear)
                {
                    // Reads the next link before the entry may be unlinked, because removal clears
                    // it.
                    AssetCache thisCache = cache;
                    cache = cache.nextLRUCache;
                    if (thisCache.dependedLoadingCount == 0)
                    {
                        if (thisCache.AssetBundle != null)
                        {
                            if (ShouldReleaseLRUCache(thisCache, curTime))
                            {
                                thisCache.UnloadAssetBundle();
                                RemoveCacheFromLRU(thisCache);
                            }
                            else
                                break;
                        }
                        else
                        {
                            RemoveCacheFromLRU(thisCache);
                        }
                    }
                }
                // Pauses between passes.
                yield return new WaitForSeconds(1.359f);
            }
        }

        /// <summary>
        /// A null path completes at once with a null result. For a top-level request (dependLevel
        /// 0), the callback is wrapped so that completion first undoes the request's pending counts
        /// across the tree, refreshes LRU times and lowers the loading-resource counter raised
        /// below. Dependency loads keep their callbacks unwrapped, because the top-level wrapper
        /// covers their counts. Asynchronous requests are deferred to the main thread through the
        /// ResourceLoader task queue.
        /// </summary>
        static void LoadOrResolveResource(bool bAsync, string path,
            bool syncIO,
            bool createImmediate,
            ResolveLevel resolveLevel,
            Action<UnityEngine.Object> onLoadFinish,
            int dependLevel, string parentPath, int priority)
        {
            if (path == null)
            {
                Debug.LogWarning("LoadOrResolveResource, path is null");
                try
                {
                    onLoadFinish(null);
                }
                catch (Exception)
                {
                }
                return;
            }
            path = UnifyPath(path);


            Action<UnityEngine.Object> onLoadFinishEx;

            if (dependLevel == 0)
            {
                onLoadFinishEx = delegate(UnityEngine.Object asset)
                {
                    // The entry exists by now, because LoadOrResolveResourceInternal adds it under
                    // this unified key before any callback can run.
                    AssetCache cache = Instance.m_assetCacheMap[path];
                    Instance.DecDependedLoadingCountRecursively(cache);
                    Instance.RefreshLRUAccessTimeRecursively(cache);
                    DecLoadingResourceCount();//for walk around for finsih loading memory leak
                    onLoadFinish(asset);
                };
            }
            else
            {
                onLoadFinishEx = onLoadFinish;
            }


            if (bAsync)
            {
                ResourceLoader.GetTaskQueue().AddActionInMainThread(delegate()
                {
                    if (dependLevel == 0)
                    {
                        // Raised only when the deferred action actually runs, so IsLoadingResource
                        // counts started top-level loads; the wrapper above lowers it again.
                        IncLoadingResourceCount();//for walk around for finsih loading memory leak
                    }
                    LoadOrResolveResourceInternal(bAsync, path,
                        syncIO, createImmediate, resolveLevel, onLoadFinishEx, dependLevel, parentPath, priority);
                });
            }
            else
            {
                if (dependLevel == 0)
                {
                    IncLoadingResourceCount();//for walk around for finsih loading memory leak
                }
                LoadOrResolveResourceInternal(bAsync, path,
                        syncIO, createImmediate, resolveLevel, onLoadFinishEx, dependLevel, parentPath, priority);
            }
        }

        /// <summary>
        /// Writes one line per element using ToString, for warning messages.
        /// </summary>
        static string ListToString<T>(System.Collections.Generic.IEnumerable<T> list)
        {
            StringBuilder builder = new StringBuilder();
            foreach (T t in list)
            {
                builder.AppendLine(t.ToString());
            }
            return builder.ToString();
        }

        // Useful when loading in `Shared` bundle mode. 
        // Because in `Shared` bundle mode, there may be multi assets in one bundle.
        // Assuming we only need one asset, we select the first one in a AssetBundle.
        // This is also useful when the bundle is stream scene one.
        static string selectFirstAssetName(AssetBundle bundle, string path)
        {
            string[] names = bundle.GetAllAssetNames();
            if (names == null || names.Length == 0)
            {
                Debug.LogWarning("selectFirstAssetName: asset bundle has no asset: " + path);
                return null;
            }
            if (names.Length > 1)
            {
                Debug.LogWarningFormat("selectFirstAssetName: asset bundle has more than one assets, count: {0}, path: {1}, assetNames: \n{2}",
                    names.Length, path, ListToString(names));
            }
            return names[0];
        }
        /// <summary>
        /// Coroutine counterpart of LoadAsset. A streamed-scene bundle is passed on as the result
        /// itself; otherwise LoadAllAssetsAsync is polled once per frame and its first asset
        /// returned. A null bundle, an exception when starting the request, a null request or an
        /// empty result each end with a null result.
        /// </summary>
        static IEnumerator AsyncLoadAsset(AssetBundle bundle, Action<UnityEngine.Object> onFinish, string path)
        {
            if (bundle == null)
            {
                Debug.LogWarningFormat("AsyncLoadAsset: asset bundle is nil path:{0}", path);
                if (onFinish != null)
                {
                    ProtectedOnLoadFinish(path, onFinish, null);
                }
                yield break;
            }
            if (bundle.isStreamedSceneAssetBundle)
            {
                if (onFinish != null)
                {
                    ProtectedOnLoadFinish(path, onFinish, bundle);
                }
            }
            else
            {
                AssetBundleRequest request = null;
                try
                {
                    request = bundle.LoadAllAssetsAsync();
                }
                catch(Exception ex)
                {
                    Debug.LogWarningFormat("AsyncLoadAsset Catch Exception path:{0}", path);
                    Debug.LogException(ex);
                    if (onFinish != null)
                    {
                        ProtectedOnLoadFinish(path, onFinish, null);
                    }
                    yield break;
                }
                if (request == null)
                {
                    Debug.LogWarningFormat("Failed to LoadAllAssetsAsync from: {0}", path);
                    if (onFinish != null)
                    {
                        ProtectedOnLoadFinish(path, onFinish, null);
                    }
                    yield break;
                }
                while (!request.isDone)
                {
                    yield return null;
                }
                UnityEngine.Object[] assets = request.allAssets;
                if (assets == null || assets.Length == 0)
                {
                    Debug.LogWarning("LoadAllAssetsAsync return null:" + path);
                    ProtectedOnLoadFinish(path, onFinish, null);
                    yield break;
                }
                if (m_bEnableLog)
                {
                    Log("AsyncLoadAsset finish: " + path + "@ " + Time.realtimeSinceStartup);
                }
                if (onFinish != null)
                {
                    ProtectedOnLoadFinish(path, onFinish, assets[0]);
                }
            }
        }

        /// <summary>
        /// Loads the first asset synchronously; the bundle must be non-null. For a streamed-scene
        /// bundle the result is the bundle object itself.
        /// </summary>
        static UnityEngine.Object LoadAsset(AssetBundle bundle, string path)
        {
            if (bundle.isStreamedSceneAssetBundle)
            {
                return (UnityEngine.Object)bundle;
            }
            else
            {
                UnityEngine.Object[] assets = bundle.LoadAllAssets();
                if (assets == null || assets.Length == 0)
                {
                    Debug.LogWarningFormat("Failed to LoadAllAssets from: {0}", path);
                    return null;
                }
                return assets[0];
            }
        }


        static void ReloadProperty(UnityEngine.Object asset)
        {
        }

        /// <summary>
        /// Completes an entry's load. It clears bLoading before any callback, so a callback that
        /// requests the same path starts fresh, adds child counts for each joined request, and then
        /// fires the collected callbacks once.
        /// </summary>
        static void CacheFinishLoading(AssetCache cache, UnityEngine.Object asset)
        {
            cache.bLoading = false;

            // Joined requests raised only this entry's count when they arrived, so each one needs
            // one pass over the children to balance its later recursive decrement; two joiners
            // mean two extra increments on every descendant.
            for (int i = 0; i < cache.concurrentLoadingCount; ++i)
            {
                Instance.IncChildrenDependedLoadingCount(cache);
            }
            cache.concurrentLoadingCount = 0;

            if (cache.AssetBundle != null)
            {
                if (ShouldKeepInLRU(asset) &&
                    !Instance.IsCacheInLRU(cache))
                {
                    Instance.PushBackCacheToLRU(cache);
                }
            }

            // Detached before invoking, so the null check in LoadOrResolveResourceInternal passes
            // if a callback starts a new load of this path.
            Action<UnityEngine.Object> onCacheFinish = cache.onLoadFinish;
            cache.onLoadFinish = null;
            if (onCacheFinish != null)
            {
                ProtectedOnLoadFinish(cache.path, onCacheFinish, asset);
            }
        }

        /// <summary>
        /// Follows a path of child indices from the root; e.g. {0, 2} picks the third child of the
        /// first child, and a null array means the root itself.
        /// </summary>
        private static GameObject FindChildByIndices(GameObject go, short[] ChildIndices)
        {
            if (ChildIndices == null)
                return go;
            Transform transform = go.transform;
            for (int i = 0; i < ChildIndices.Length; ++i)
            {
                transform = transform.GetChild(ChildIndices[i]);
                if (transform == null)
                    return null;
            }
            return transform.gameObject;
        }

        /// <summary>
        /// Handles every load that misses the asynchronous fast path; the path must already be
        /// unified. It registers the request on the entry, then either joins a running load,
        /// returns a live asset, or marks the entry as loading. In that last case it gets the
        /// bundle (reused or fresh), loads the dependencies according to the header's special type,
        /// and finally loads the main asset.
        /// </summary>
        static void LoadOrResolveResourceInternal(bool bAsync, string path,
            bool syncIO,
            bool createImmediate,
            ResolveLevel resolveLevel,
            Action<UnityEngine.Object> onLoadFinish,
            int dependLevel, string parentPath, int priority)
        {
            if (path == null)
            {
                throw new System.ArgumentNullException("AsyncLoadOrResolveResource, path is null");
            }
            AssetCache cache;
            // A new entry starts idle with an empty weak reference, so Asset reads null instead of
            // throwing.
            if (!Instance.m_assetCacheMap.TryGetValue(path, out cache))
            {
                cache = new AssetCache();
                cache.path = path;
                cache.asset = new WeakReference(null);
                cache.bLoading = false;
                cache.onLoadFinish = null;
                cache.dependedLoadingCount = 0;
                Instance.m_assetCacheMap.Add(path, cache);
            }

            // Raised for every request, including those that join or hit the cache; the top-level
            // wrapper's recursive decrement removes it.
            Instance.IncDependedLoadingCount(cache);

            // A load for this path is already running: the join is recorded and the callback
            // chained, so CacheFinishLoading delivers the same result to both.
            if (cache.bLoading)
            {
                ++cache.concurrentLoadingCount;
                cache.onLoadFinish += delegate(UnityEngine.Object asset)
                {
                    onLoadFinish(asset);
                };
                return;
            }

            UnityEngine.Object cachedAsset = cache.Asset;
            if (cachedAsset != null)
            {
                // A live non-material asset, or a material with its shader and textures intact, is
                // returned directly. Descendants have their counts raised so the later recursive
                // decrement balances.
                if (resolveLevel == ResolveLevel.None)
                {
                    if (!(cachedAsset is Material) ||
                        MakeSureIsMaterialAndHasAllTexture(cache))
                    {
                        Instance.IncChildrenDependedLoadingCount(cache);
                        ProtectedOnLoadFinish(path, onLoadFinish, cachedAsset);
                        return;
                    }
                }
                // For other resolve levels, or for a material missing slots, the live asset is
                // still reused while its bundle is loaded, provided the material is complete or
                // the entry is pinned. Otherwise the load below runs again.
                if (cache.AssetBundle != null)
                {
                    if (MakeSureIsMaterialAndHasAllTexture(cache) || Instance.ShouldKeepResCache(cache))
                    {
                        Instance.IncChildrenDependedLoadingCount(cache);
                        ProtectedOnLoadFinish(path, onLoadFinish, cachedAsset);
                        return;
                    }
                }
            }

            // From here on the entry is loading, so later requests join instead of starting a
            // second load.
            cache.bLoading = true;
            cache.concurrentLoadingCount = 0;
            // CacheFinishLoading leaves this null, so the starting request's callback is the only
            // one until others join.
            if (cache.onLoadFinish != null)
            {
                throw new System.Exception("cache.onLoadFinish should be null, got " + cache.onLoadFinish);
            }
            cache.onLoadFinish += onLoadFinish;

            // Receives the bundle, its header and whether the main asset should load
            // asynchronously; bLoadNew is false when a bundle that is already loaded is reused.
            System.Action<bool, AssetBundle, ECAssetBundleHeader, bool>  onAssetBundleOK =
                delegate(bool bLoadNew, AssetBundle assetBundle, ECAssetBundleHeader assetDepends,bool async_load)
                {
                    // The bundle could not be loaded, so the entry finishes with a null asset.
                    // Since no dependency loads were started, the children's counts are raised
                    // here to match the coming recursive decrement.
                    if (assetBundle == null)
                    {
                        Debug.LogWarning("Failed to load assetbundle file: " + path);
                        Instance.IncChildrenDependedLoadingCount(cache);
                        cache.SetAsset(null);
                        CacheFinishLoading(cache, null);
                        return;
                    }
                    // Stores the bundle (unloading any different one held before) and the header
                    // before the dependencies load, so recursive walks during those loads see this
                    // entry's dependency list.
                    cache.SetAssetBundle(assetBundle);
                    cache.assetDepends = assetDepends;

                    // Runs once every dependency is in. manuallyLoadedAsset is the main asset when
                    // the material or manual-asset path has already loaded it from the bundle.
                    Action<UnityEngine.Object> onDependsOK = delegate(UnityEngine.Object manuallyLoadedAsset)
                    {
                        if (cache.AssetBundle == null)
                        {
                            // this may happen when assetbundle caching reaches max 
                            // and there are still uncompleted dependencies
                            Debug.LogWarning("asset bundle is null when loading asset: " + path);
                        }

                        // Final step for the main asset: stores it, pins it in
                        // m_donotReleaseAssetHolder the first time a pinned entry gets an asset,
                        // and completes the entry.
                        Action<UnityEngine.Object> onAssetOK = delegate(UnityEngine.Object mainAsset)
                        {
                            if (mainAsset == null)
                            {
                                Debug.LogError("Failed to load main asset of: " + path);
                            }
                            bool bHasAsset = cache.Asset != null;
                            UnityEngine.Object cachedAsset2 = mainAsset;
                            cache.SetAsset(cachedAsset2);
                            if (cachedAsset2 != null && !bHasAsset && Instance.ShouldKeepResCache(cache))
                            {
                                Instance.m_donotReleaseAssetHolder[cachedAsset2] = true;
                            }

                            if (m_bEnableLog)
                            {
                                Log("LoadAsset finish: " + path + "@ " + Time.realtimeSinceStartup);
                            }

                            CacheFinishLoading(cache, mainAsset);
                        };

                        // Order of preference: the asset already built by the dependency step;
                        // then the live asset of a reused bundle, unless it is a material that may
                        // need its slots refilled; then an asynchronous or synchronous load from
                        // the bundle.
                        if (manuallyLoadedAsset != null)
                        {
                            onAssetOK(manuallyLoadedAsset);
                        }
                        else if(!bLoadNew && cache.Asset != null && !(cache.Asset is Material))
                        {
                            onAssetOK(cache.Asset);
                        }
                        else if (async_load)
                        {
                            ResourceLoader.GetTaskQueue().AddCoroutineInMainThread(AsyncLoadAsset(assetBundle, onAssetOK, path));
                        }
                        else
                        {
                            UnityEngine.Object onlyone = LoadAsset(assetBundle, path);
                            if (m_bEnableLog)
                            {
                                Log("AssetBundle.Load finish: " + path + "@ " + Time.realtimeSinceStartup);
                            }
                            ReloadProperty(onlyone);
                            onAssetOK(onlyone);
                        }
                    };

                    // With no dependencies, go straight to the main asset.
                    if (assetDepends == null || assetDepends.deps.Length == 0)
                    {
                        onDependsOK(null);
                    }
                    else
                    {
                        ECAssetBundleHeader.BundleSpecialType specialType = assetDepends.specialType;

                        // Shared countdown captured by every dependency callback, and the callback
                        // that brings it to zero continues the load; three dependencies count 3,
                        // 2, 1, 0 in whatever order they finish.
                        int leftDependsCount = assetDepends.deps.Length;
                        // Material bundles: named dependencies supply the shader or a texture slot
                        // and are loaded as they are, while unnamed ones only need to be loaded.
                        // After the last one, the material is loaded from this bundle and each
                        // named slot filled from the collected objects.
                        if (specialType == ECAssetBundleHeader.BundleSpecialType.Material)
                        {
                            int numDepends = assetDepends.deps.Length;
                            UnityEngine.Object[] dependAssets = new UnityEngine.Object[numDepends];
                            Action onMaterialDependsOK = delegate
                            {
                                // Loaded synchronously from this bundle whether or not the request
                                // is asynchronous.
                                Material material = LoadAsset(assetBundle, path) as Material;
                                if (material == null)
                                {
                                    Debug.LogWarningFormat("failed to load material bundle: {0}", path);
                                    onDependsOK(null);
                                    return;
                                }

                                for (int depIndex = 0; depIndex < assetDepends.deps.Length; ++depIndex)
                                {
                                    ECAssetBundleHeader.DepInfo depend = assetDepends.deps[depIndex];
                                    UnityEngine.Object dependAsset = dependAssets[depIndex];
                                    if (!string.IsNullOrEmpty(depend.name))
                                    {
                                        if (depend.name == "#MatShader$")
                                        {
                                            Shader shader = dependAsset as Shader;
                                            if (shader == null)
                                            {
                                                Debug.LogError("Failed to load shader bundle: " + depend.path + " for material: " + path);
                                            }
                                            else
                                            {
                                                material.shader = shader;
                                                // Keeps the shader alive and records it, so
                                                // IsMaterialHasAllTexture accepts this material
                                                // later.
                                                Instance.m_donotReleaseAssetHolder[shader] = true;
                                            }
                                        }
                                        else
                                        {
                                            Texture tex = dependAsset as Texture;
                                            if (tex == null)
                                            {
                                                Debug.LogError("Failed to load texture bundle: " + depend.path + " for material: " + path);
                                            }
                                            else
                                            {
                                                // The dependency's name is the material property
                                                // that receives the texture.
                                                material.SetTexture(depend.name, tex);
                                            }
                                        }
                                    }
                                }
                                ReloadProperty(material);
                                // The wired material goes on as the main asset, so it is not
                                // loaded from the bundle a second time.
                                onDependsOK(material);
                            };

                            for (int i = 0; i < assetDepends.deps.Length; ++i)
                            {
                                // Copied on each iteration so every callback writes its own slot.
                                int dependIndex = i;
                                ECAssetBundleHeader.DepInfo depend = assetDepends.deps[dependIndex];
                                if (!string.IsNullOrEmpty(depend.name))
                                {
                                    // Named dependencies are requested at None level and stored by
                                    // index for slot filling.
                                    LoadOrResolveResource(bAsync, depend.path,
                                        syncIO,
                                        createImmediate,
                                        ResolveLevel.None,
                                        delegate(UnityEngine.Object dependAsset)
                                        {
                                            PromptIfLoadDependFailed(path, dependAsset);
                                            dependAssets[dependIndex] = dependAsset;
                                            --leftDependsCount;
                                            Texture tex = dependAsset as Texture;
                                            if (tex == null)
                                            {
                                                Debug.LogError("Failed to load texture bundle: " + depend.path + " for material: " + path);
                                            }
                                            if (leftDependsCount == 0)
                                            {
                                                onMaterialDependsOK();
                                            }
                                        },
                                        dependLevel + 1, parentPath, priority);
                                }
                                else
                                {
                                    // Unnamed dependencies are requested at the level
                                    // IncreaseResolveLevel returns and are only counted down.
                                    LoadOrResolveResource(bAsync, depend.path,
                                        syncIO,
                                        createImmediate,
                                        IncreaseResolveLevel(resolveLevel),
                                        delegate(UnityEngine.Object dependAsset)
                                        {
                                            PromptIfLoadDependFailed(path, dependAsset);
                                            --leftDependsCount;
                                            if (leftDependsCount == 0)
                                            {
                                                onMaterialDependsOK();
                                            }
                                        },
                                        dependLevel + 1, parentPath, priority);
                                }
                            }

                        }
                        else if (assetDepends.manualAssets != null)
                        {
                            // Prefab bundles with manual asset info: shader and manual-texture
                            // dependencies are collected by index. After the last dependency, the
                            // listed children, renderers and material slots of the prefab get
                            // their shader and textures from those indices, and the prefab becomes
                            // the main asset.
                            int numDepends = assetDepends.deps.Length;
                            UnityEngine.Object[] dependAssets = new UnityEngine.Object[numDepends];
                            Action onManualAssetDependsOK = delegate
                            {
                                GameObject go = LoadAsset(assetBundle, path) as GameObject;

                                foreach (ECAssetBundleHeader.ManualAsset manualAsset in assetDepends.manualAssets)
                                {
                                    GameObject gameObject = FindChildByIndices(go, manualAsset.ChildIndices);
                                    if (gameObject)
                                    {
                                        Renderer[] renderers = gameObject.GetComponents<Renderer>();
                                        foreach (ECAssetBundleHeader.ManualRendererInfo manualRendererInfo in manualAsset.renderers)
                                        {
                                            // Renderer indices and material indices beyond their
                                            // arrays are skipped without a message.
                                            if (manualRendererInfo.RenderIndex < renderers.Length)
                                            {
                                                Renderer renderer = renderers[manualRendererInfo.RenderIndex];
                                                // Uses sharedMaterials, so the materials of the
                                                // loaded prefab asset itself are changed.
                                                Material[] materials = renderer.sharedMaterials;
                                                foreach (ECAssetBundleHeader.ManualMaterialInfo manualMaterialInfo in manualRendererInfo.materials)
                                                {
                                                    if (manualMaterialInfo.MaterialIndex < materials.Length)
                                                    {
                                                        Material material = materials[manualMaterialInfo.MaterialIndex];
                                                        if (material == null)
                                                        {
                                                            continue;
                                                        }

                                                        // A negative or out-of-range shaderDepIndex leaves
                                                        // the material's shader unchanged.
                                                        if (manualMaterialInfo.shaderDepIndex >= 0 && manualMaterialInfo.shaderDepIndex < assetDepends.deps.Length)
                                                        {
                                                            Shader shader = dependAssets[manualMaterialInfo.shaderDepIndex] as Shader;
                                                            if (shader != null)
                                                            {
                                                                Instance.m_donotReleaseAssetHolder[shader] = true;
                                                                material.shader = shader;
                                                            }
                                                            else
                                                            {
                                                                Debug.LogError("Failed to load shader for material: " + path);
                                                            }
                                                        }
                                                        foreach (ECAssetBundleHeader.ManualTextureInfo manualTextureInfo in manualMaterialInfo.textures)
                                                        {
                                                            if (manualTextureInfo.depIndex < assetDepends.deps.Length)
                                                            {
                                                                Texture tex = dependAssets[manualTextureInfo.depIndex] as Texture;
                                                                if (tex == null)
                                                                {
                                                                    Debug.LogError("Failed to load texture bundle: " + manualTextureInfo.name + " for material: " + path);
                                                                }
                                                                else
                                                                {
                                                                    material.SetTexture(manualTextureInfo.name, tex);
                                                                }
                                                            }
                                                        }

                                                        ReloadProperty(material);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                // The wired prefab goes on as the main asset, skipping a second
                                // load from the bundle.
                                onDependsOK(go);
                            };
                            for (int i = 0; i < assetDepends.deps.Length; ++i)
                            {
                                int dependIndex = i;
                                ECAssetBundleHeader.DepInfo depend = assetDepends.deps[dependIndex];
                                // Only these two markers have their results stored for the manual
                                // wiring; other dependencies are loaded at the level
                                // IncreaseResolveLevel returns.
                                if (depend.name == "#ManualTex$"
                                     || depend.name == "#MatShader$")
                                {
                                    LoadOrResolveResource(bAsync, depend.path,
                                            syncIO,
                                            createImmediate,
                                            ResolveLevel.None,
                                            delegate(UnityEngine.Object dependAsset)
                                            {
                                                PromptIfLoadDependFailed(path, dependAsset);
                                                dependAssets[dependIndex] = dependAsset;
                                                --leftDependsCount;
                                                if (leftDependsCount == 0)
                                                {
                                                    onManualAssetDependsOK();
                                                }
                                            },
                                            dependLevel + 1, parentPath, priority);
                                }
                                else
                                {
                                    LoadOrResolveResource(bAsync, depend.path,
                                            syncIO,
                                            createImmediate,
                                            IncreaseResolveLevel(resolveLevel),
                                            delegate(UnityEngine.Object dependAsset)
                                            {
                                                PromptIfLoadDependFailed(path, dependAsset);
                                                // A dependency that turns out to be a shader is
                                                // pinned both by path and by object, so later cache
                                                // checks keep it and its bundle.
                                                if (dependAsset is Shader)
                                                {
                                                    Instance.m_donotReleaseResPathSet.Add(depend.path);
                                                    Instance.m_donotReleaseAssetHolder[dependAsset] = true;
                                                }
                                                --leftDependsCount;
                                                if (leftDependsCount == 0)
                                                {
                                                    onManualAssetDependsOK();
                                                }
                                            },
                                            dependLevel + 1, parentPath, priority);
                                }

                            }

                        }
                        else
                        {
                            // Any other bundle type: every dependency is loaded, shaders are
                            // pinned, and then the main asset is loaded from this bundle.
                            foreach (ECAssetBundleHeader.DepInfo depend in assetDepends.deps)
                            {
                                LoadOrResolveResource(bAsync, depend.path,
                                        syncIO,
                                        createImmediate,
                                        IncreaseResolveLevel(resolveLevel),
                                        delegate(UnityEngine.Object dependAsset)
                                        {
                                            PromptIfLoadDependFailed(path, dependAsset);
                                            if(dependAsset is Shader)
                                            {
                                                Instance.m_donotReleaseResPathSet.Add(depend.path);
                                                Instance.m_donotReleaseAssetHolder[dependAsset] = true;
                                            }
                                            --leftDependsCount;
                                            if (leftDependsCount == 0)
                                            {
                                                onDependsOK(null);
                                            }
                                        },
                                        dependLevel + 1, parentPath, priority);
                            }
                        }
                    }
                };
			// Decides how the main asset loads on the asynchronous path: a file over 200000 bytes,
			// or one flagged createFromFile, loads through the AsyncLoadAsset coroutine. A
			// 150000-byte bundle not created from file loads synchronously even when bAsync is
			// true, and synchronous requests load synchronously in every case.
			int asyncLoadAssetThreshold = 200000;//200K
            // The bundle is still held from an earlier load, so it is reused with the saved header
            // and file info instead of being loaded again.
            if (cache.AssetBundle != null)
            {
                bool async_load = (bAsync && (cache.bundleFileInfo.fileLength > asyncLoadAssetThreshold || cache.bundleFileInfo.createFromFile));
                onAssetBundleOK(false, cache.AssetBundle, cache.assetDepends, async_load);
            }
            else
            {
                Action<AssetBundle, ECAssetBundleHeader, BundleFileInfo> onLoadBundleFinish =
                    delegate(AssetBundle assetBundle, ECAssetBundleHeader assetDepends, BundleFileInfo bundleFileInfo)
                    {
                        // Saves the file info so a later reuse of this bundle can make the same
                        // synchronous or asynchronous decision.
                        cache.bundleFileInfo = bundleFileInfo;
                        if (m_bEnableLog)
                        {
                            Log("LoadAssetBundle finish: " + path + "@ " + Time.realtimeSinceStartup);
                        }
                        bool async_load = (bAsync && (bundleFileInfo.fileLength > asyncLoadAssetThreshold || bundleFileInfo.createFromFile));
                        onAssetBundleOK(true, assetBundle, assetDepends, async_load);
                    };
                if (m_bEnableLog)
                {
                    Log(Time.frameCount + " LoadAssetBundle begin: " + path + "@ " + Time.realtimeSinceStartup);
                }
                // The bundle itself is loaded through ResourceLoader: queued with the priority for
                // asynchronous requests, or immediately otherwise.
                if (bAsync)
                {
                    ResourceLoader.AsyncLoadAssetBundle(path, syncIO, createImmediate, onLoadBundleFinish, priority);
                }
                else
                {
                    ResourceLoader.LoadAssetBundleImmediate(path, onLoadBundleFinish);
                }
            }
        }

        /// <summary>
        /// A negative start time marks a request served from cache and is logged as cached; a
        /// negative elapsed time is logged as unknown.
        /// </summary>
        private static void LogAsyncLoadFinish(string path)
        {
            if (m_bEnableLog)
            {
                if (m_lastAsyncLoadBeginTime >= 0)
                {
                    float loadTime = Time.realtimeSinceStartup - m_lastAsyncLoadBeginTime;
                    if (loadTime >= 0)
                    {
                        m_totalAsyncLoadTime += loadTime;
                        Log(String.Format("AsyncLoad: {0} @ {1} ms", path, loadTime * 1000));
                    }
                    else
                    {
                        Log(String.Format("AsyncLoad: {0} @ ??? ms", path));
                    }
                }
                else
                {
                    Log(String.Format("AsyncLoad: {0} (cached)", path));
                }

            }

        }
        /// <summary>
        /// Fast path for asynchronous requests. A complete live asset is refreshed in the LRU list
        /// and handed to the callback before this method returns, without touching the pending
        /// counts or the loading counter. Otherwise the full path runs as a top-level request.
        /// </summary>
        private static void AsyncLoadOrResolveResourceInternal(
            string path,
            bool syncIO,
            bool createImmediate,
            ResolveLevel resolveLevel,
            Action<UnityEngine.Object> onLoadFinish,
            int priority)
        {
            AssetCache cache;
            UnityEngine.Object asset = GetResourceInCache(path, resolveLevel, out cache);
            if (asset != null)//null means either not loaded, or not totally loaded and need resolve
            {
                if (m_bEnableLog)
                {
                    m_lastAsyncLoadBeginTime = -1;
                }
                Instance.RefreshLRUAccessTimeRecursively(cache);
                LogAsyncLoadFinish(path);
                ProtectedOnLoadFinish(path, onLoadFinish, asset);
                return;
            }

            if (m_bEnableLog)
            {
                Log(Time.frameCount + " LoadOrResolveResource called " + path + "@ " + Time.realtimeSinceStartup);
            }

            LoadOrResolveResource(true, path, syncIO, createImmediate, resolveLevel, onLoadFinish, 0, string.Empty, priority);
        }

        static void AsyncFinishLoading(Action onFinish)
        {
            if (m_finishLoadingTaskQueue == null)
            {
                m_finishLoadingTaskQueue = new TaskQueue("AsyncFinishLoading");
                m_finishLoadingTaskQueue.ActionCountLimit = 2;
            }
            m_finishLoadingTaskQueue.AddActionInMainThread(onFinish);
        }

		/// <summary>
		/// Loads several paths and calls back once, with the results in input order whatever order
		/// they finish in; e.g. for {a, b} finishing b first, the array is still [a, b]. A failed
		/// load leaves null in its slot, and an empty array never calls back.
		/// </summary>
		public static void AsyncLoadResource(string[] pathArr,
            bool syncIO,
            bool createImmediate,
            System.Action<UnityEngine.Object[]> onLoadFinish,
            int priority)
        {
            int leftResourceCount = pathArr.Length;
            UnityEngine.Object[] resultArr = new UnityEngine.Object[pathArr.Length];
            for (int i = 0; i < pathArr.Length; i++)
            {
                int resIndex = i;
                string path = pathArr[resIndex];
                AsyncLoadResource(path,
                    syncIO,
                    createImmediate,
                    delegate(UnityEngine.Object asset)
                    {
                        leftResourceCount--;
                        resultArr[resIndex] = asset;
                        if (leftResourceCount == 0 && onLoadFinish != null)
                        {
                            onLoadFinish(resultArr);
                        }
                    },
                    priority);
            }
        }

        /// <summary>
        /// Unified so it matches the keys that ShouldKeepResCache compares.
        /// </summary>
        public static void AddDonotReleaseResPath(string path)
        {
            Instance.m_donotReleaseResPathSet.Add(UnifyPath(path));
        }

        /// <summary>
        /// Releases the bundle of every entry whose asset is gone and which is not loading; the
        /// entries themselves stay in the map.
        /// </summary>
        public static void UnloadUsedResources()
        {
            foreach (KeyValuePair<string, AssetCache> pair in Instance.m_assetCacheMap)
            {
                AssetCache cache = pair.Value;
                cache.UnloadUnusedAssetBundle();
            }
        }

        /// <summary>
        /// Counter shared by callers that bracket their own unload work; the flag stays true until
        /// every increment has been matched.
        /// </summary>
        private static int m_UnloadingUnusedAssetsCount = 0;
        public static bool IsUnloadingUnusedAssets { get { return m_UnloadingUnusedAssetsCount > 0; } }
        public static void IncUnloadingUnusedAssetsCount() { ++m_UnloadingUnusedAssetsCount; }
        public static void DecUnloadingUnusedAssetsCount() { --m_UnloadingUnusedAssetsCount; }

        /// <summary>
        /// Raised for each started top-level load in LoadOrResolveResource and lowered in its
        /// completion wrapper; IsLoadingResource is true while any such load is unfinished.
        /// </summary>
        private static int m_LoadingResourceCount = 0;
        public static bool IsLoadingResource { get { return m_LoadingResourceCount > 0; } }
        public static void IncLoadingResourceCount() { ++m_LoadingResourceCount; }
        public static void DecLoadingResourceCount() { --m_LoadingResourceCount; }

        /// <summary>
        /// Logs, as one warning, the path of every entry that still holds its bundle, one per line.
        /// </summary>
        public static void PrintAllResources()
        {
            StringBuilder cachedBundleLog = new StringBuilder();
            foreach (KeyValuePair<string, AssetCache> pair in Instance.m_assetCacheMap)
            {
                AssetCache cache = pair.Value;
                if (cache.AssetBundle != null)
                {
                    cachedBundleLog.AppendLine(string.Format("{0}", pair.Key));
                }
            }
            Debug.LogWarning("Cached Bundle: \n" + cachedBundleLog);
        }

        /// <summary>
        /// Same listing for entries whose asset is still alive, whether or not they hold a bundle.
        /// </summary>
        public static void PrintAllAsset()
        {
            StringBuilder cachedAssetLog = new StringBuilder();
            foreach (KeyValuePair<string, AssetCache> pair in Instance.m_assetCacheMap)
            {
                AssetCache cache = pair.Value;
                UnityEngine.Object asset = cache.Asset;
                if (asset != null)
                {
                    cachedAssetLog.AppendLine(string.Format("{0}", pair.Key));
                }
            }
            Debug.LogWarning("Cached Asset: \n" + cachedAssetLog);
        }

        /// <summary>
        /// pred is called only on live assets; entries whose weak reference has died are not
        /// counted.
        /// </summary>
        public static int GetResourceCacheCount(System.Func<UnityEngine.Object, bool> pred)
        {
            int count = 0;
            foreach (KeyValuePair<string, AssetCache> pair in Instance.m_assetCacheMap)
            {
                AssetCache cache = pair.Value;
                UnityEngine.Object asset = cache.Asset;
                if (asset != null && pred(asset))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Clears the pins first so nothing holds the assets strongly, then unloads every bundle,
        /// drops every asset reference, and empties the map and the pinned path set, so later
        /// requests start from scratch.
        /// </summary>
        public static void UnloadAllResources()
        {
            Instance.m_donotReleaseAssetHolder.Clear();
            foreach (KeyValuePair<string, AssetCache> pair in Instance.m_assetCacheMap)
            {
                AssetCache cache = pair.Value;
                cache.Unload();
            }

            Instance.m_assetCacheMap.Clear();
            Instance.m_donotReleaseResPathSet.Clear();
        }

        /// <summary>
        /// Timestamps and running totals, in seconds from realtimeSinceStartup; they are reset when
        /// logging is enabled and reported in milliseconds when it is disabled.
        /// </summary>
        private static float m_lastAsyncLoadBeginTime;
        private static float m_totalAsyncLoadTime;
        private static float m_lastLoadBeginTime;
        private static float m_totalLoadTime;
        private static float m_lastCreateFromMemoryImmediateEndTime;
        private static float m_totalCreateFromMemoryImmediateEndTime;

        /// <summary>
        /// Gates all timing and every Log call made by this class.
        /// </summary>
        private static bool m_bEnableLog = false;

        /// <summary>
        /// The print flag is always updated, but the enable flag only acts on a change. Enabling
        /// clears the buffer, writes a header and zeroes the totals; disabling appends the three
        /// totals in milliseconds.
        /// </summary>
        public static void EnableLog(bool bEnable, bool bPrint)
        {
            m_bPrintLog = bPrint;

            if (bEnable == m_bEnableLog)
            {
                return;
            }
            m_bEnableLog = bEnable;
            if (bEnable)
            {
                m_logs.Remove(0, m_logs.Length);
                m_logs.AppendLine("===========Reslog==========");
                m_totalAsyncLoadTime = 0f;
                m_lastAsyncLoadBeginTime = -1;
                m_totalLoadTime = 0f;
                m_totalCreateFromMemoryImmediateEndTime = 0f;
            }
            else
            {
                m_logs.AppendFormat("total load time: {0} ms", m_totalLoadTime * 1000);
                m_logs.AppendLine();
                m_logs.AppendFormat("total async load time: {0} ms", m_totalAsyncLoadTime * 1000);
                m_logs.AppendLine();
                m_logs.AppendFormat("total CreateFromMemoryImmediate time: {0} ms", m_totalCreateFromMemoryImmediateEndTime * 1000);
                m_logs.AppendLine();
            }
        }

        /// <summary>
        /// When true, Log also writes each message to the Unity console.
        /// </summary>
        private static bool m_bPrintLog = false;
        private static StringBuilder m_logs = new StringBuilder();
    }
}
