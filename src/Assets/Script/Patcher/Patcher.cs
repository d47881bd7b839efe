/*
 * Connects a native patching library to the managed game. Managed code configures and drives the
 * library through imported functions, and the library calls back into static managed methods for
 * progress, status text, prompts, file operations and downloads. A single instance is created when
 * the type is first used, and its constructor hands the library a delegate for every callback,
 * each kept alive in a list. Callers run setup with a PatcherConfig, start one long operation at a
 * time on a worker thread, and poll progress, text and the error code from the main thread.
 * Callbacks that need the main thread run there through MainThreadTask while the worker waits, and
 * Release cancels the operation, joins the worker and frees the native side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;

namespace PatcherSpace {
	/// <summary>
	/// All state lives in one shared instance, and the static callbacks reach it through
	/// instance().
	/// </summary>
	public sealed class Patcher {

		//
		// 重要: 相关类型在unmanaged code中的定义为ABI。需严格保证在managed code
		// 中的类型布局与unmanaged code中的布局一致。开发者应注意原生类型
		// 存在的平台差异, 并谨慎处理。
		//

		private const string IMPORT_NAME = "AzureMobile";

		/// <summary>
		/// Outcome of one resumable attempt. OK means the transfer finished. Fail ends without a
		/// retry and is used when the native progress callback asked to cancel. Retry lets
		/// downloadFileResumable try again while attempts remain.
		/// </summary>
		enum                RownloadFileResumableOnceRet    { OK, Fail, Retry };

		/* 以下类型应与unmanaged code的定义保持一致 */

		public enum         BIEventID                       {
			/// <summary>
			/// The following members take consecutive values, so Event_UpdateSucess1 is 151 and
			/// Event_UpdateEnd is 155; inserting a member would shift every value after it.
			/// </summary>
			Event_UpdateStart= 150,
			Event_UpdateSucess1,
			Event_UpdateSucess2,
			Event_UpdateSucess3,
			Event_UpdateFail,
			Event_UpdateEnd
		} // Event ID 消息的内容见运营BI数据明细文档
		/// <summary>
		/// Patcher_getUpdateStage returns these as 0 through 4 in declaration order, so the order
		/// must not change.
		/// </summary>
		public enum         UpdateStage                     { None, CheckLocalVersion, CheckServerVersion, Update, Defrag };
		/// <summary>
		/// The numbers are explicit because native entry points return them.
		/// expansionPackUpdateProc treats Restart specially.
		/// </summary>
		public enum         ErrorCode                       { OK = 0, Fail = 1, Cancel = 2, Restart = 3 };

		/// <summary>
		/// Sequential layout with Pack 4 around a single int, so it matches native and can be
		/// passed by ref to the version getters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct       VersionInfo                     {
			public readonly  int                       ver;
			public           VersionInfo(int v)        { ver = v; }
			/// <summary>
			/// -1 marks an invalid version; IsValid accepts any non-negative value, so 0 counts as
			/// valid.
			/// </summary>
			public static    VersionInfo               MakeInvalid()                       => new VersionInfo(-1);
			/// <summary>
			/// Only &lt; and &gt; are defined here, so an equality check has to compare ver
			/// directly or use Equals.
			/// </summary>
			public static bool operator <(VersionInfo left, VersionInfo right)              => left.ver < right.ver;
			public           bool                      IsValid()                           => ver >= 0;
			public static bool operator >(VersionInfo left, VersionInfo right)              => left.ver > right.ver;
			/// <summary>
			/// Invalid versions print as "--" instead of the raw -1.
			/// </summary>
			public override string                     ToString()                          => IsValid() ? $"{ver}" : "--";
			/// <summary>
			/// Parses decimal text: "12" gives version 12, and "abc" or null gives -1. "-3" parses
			/// to -3, which IsValid then rejects.
			/// </summary>
			public static    VersionInfo               FromString(string verString)        =>
				int.TryParse(verString, out int ret) ? new VersionInfo(ret) : MakeInvalid();
		};

		/// <summary>
		/// Field order and marshalling define the native layout: bools go as one byte and strings
		/// as pointers to UTF-16 text. Reordering, adding or retyping a field changes where native
		/// reads every later field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct       PatcherConfig                   {
			public VersionInfo                          minimumVersion;             // 当前资源最低版本。
			                                                                        // 如果本地资源版本低于该值，则会被删去。
			public VersionInfo                          resBaseVersion;             // 当前resBase资源版本。
			/// <summary>
			/// I1 keeps the bool one byte wide instead of the default four-byte Win32 BOOL.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)]
			public bool                                 resBaseCanDowngrade;        // 当安装resBase资源时，如果发现已存在的资源比resBase更新，
			                                                                        // 是否允许把主资源回退到resBase。若为false，则会保留现有的资源。
			[MarshalAs( UnmanagedType.LPWStr )]
			public string                               resBasePath;                // resBase资源目录
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               resourcePath;               // 可write的工作区
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               previewPath;                // 存放预览包的临时目录
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               cachePath;                  // 用于存放临时文件的临时目录
			[MarshalAs(UnmanagedType.LPWStr)]
			public string								stringTableContent;			// string table
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               packprefix;                 // 增量包文件名前缀
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               packext;                    // 增量包文件名后缀

			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               project;                    // 更新服务器的项目名
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               address;                    // 更新服务器地址
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               backup_address;             // 更新服务器备用地址
			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               backup_address2;            // 更新服务器备用地址2

			[MarshalAs(UnmanagedType.LPWStr)]
			public string                               newVersionFromDirInfo;      // 用于及时更新的目录信息
			[MarshalAs(UnmanagedType.I1)]
			public bool                                 previewSwitch;              // 用于判断是否开启预览功能（兼容非中文包中预览包不需要使用资源表的规则）
			[MarshalAs(UnmanagedType.I1)]
			public bool                                 isEvaluation;               // 是否体验服
		};

		/// <summary>
		/// Holds native function pointers for download events. Managed code cannot call them
		/// directly, so each one is invoked through the matching Patcher_downloadFile_call* export,
		/// together with the opaque callbackParam the library supplied.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct      DownloadFileCallback            {
			// 为什么不最小化传给unmanaged code的指针数量？
			// 因为C# Runtime会根据需要更新托管堆上的对象的内存地址。
			// 为了处理内存管理需要，unmanaged code不可避免的需要知道对象内存地址是否被修改了。
			// 这种方式只能尽量的把传递的带状态的复杂delegate对象转换为传递底层的函数继控制块的方式
			// 但缺点依旧是结构灵活性不足以及类型同步的额外开销(在不得不需要知道对象内存被改变的地方需要被迫传递相关的指针)
			// 在代码整理优化描述时适当的指出类型转换时的指针/引用变化是有助于估计自己代码是否是安全的好方法
			public IntPtr               OnFileStart;
			/// <summary>
			/// Any of these pointers may be IntPtr.Zero; every call site checks for that before
			/// invoking.
			/// </summary>
			public IntPtr               OnFileDone;
			public IntPtr               OnProgressChange;
			public IntPtr               OnRetError;
			public IntPtr               OnNetError;
			/// <summary>
			/// These are the only two codes managed code sends through OnRetError, and their
			/// numbers must equal the native ones.
			/// </summary>
			public enum Error_code
			{
				ERR_CREATE_FILE   = 4,
				ERR_UNKNOWN       = 7,
			};
		    [DllImport( IMPORT_NAME, EntryPoint = "Patcher_downloadFile_callOnFileStart" )]
		    internal static extern void Patcher_downloadFile_callOnFileStart(IntPtr pfunc, IntPtr callbackParam, long totalSize);
		    [DllImport( IMPORT_NAME, EntryPoint = "Patcher_downloadFile_callOnFileDone" )]
		    internal static extern void Patcher_downloadFile_callOnFileDone(IntPtr pfunc, IntPtr callbackParam);
		    /// <summary>
		    /// Native returns false when it wants the transfer stopped, and both download paths
		    /// cancel on that.
		    /// </summary>
		    [DllImport( IMPORT_NAME, EntryPoint = "Patcher_downloadFile_callOnProgressChange" )]
		    [return: MarshalAs( UnmanagedType.I1 )]
		    internal static extern bool Patcher_downloadFile_callOnProgressChange(IntPtr pfunc, IntPtr callbackParam, long finishedSize);
		    [DllImport( IMPORT_NAME, EntryPoint = "Patcher_downloadFile_callOnRetError" )]
		    internal static extern void Patcher_downloadFile_callOnRetError(IntPtr pfunc, IntPtr callbackParam, int errorCode);
		    [DllImport( IMPORT_NAME, EntryPoint = "Patcher_downloadFile_callOnNetError" )]
		    internal static extern void Patcher_downloadFile_callOnNetError(IntPtr pfunc, IntPtr callbackParam, int errorCode, int internalErrCode);
		};
		
		/// <summary>
		/// Signatures of the callbacks the library calls. LPStr parameters arrive as narrow
		/// strings, unlike the UTF-16 fields of PatcherConfig.
		/// </summary>
		[return: MarshalAs( UnmanagedType.I1 )]
		private delegate bool Delegate_checkDiskFreeSpace(
			[MarshalAs(UnmanagedType.LPStr)]string    path,
			ulong                                     size);
		[return: MarshalAs( UnmanagedType.I1 )]
		private delegate bool Delegate_clearInstalledExpansionPack();
		[return: MarshalAs( UnmanagedType.I1 )]
		private delegate bool Delegate_copyResBaseFiles();
		private delegate void Delegate_deleteDirectory(
			[MarshalAs(UnmanagedType.LPStr)] string   dir);
		[return: MarshalAs( UnmanagedType.I1 )]
		private delegate bool Delegate_downloadFile(
			[MarshalAs(UnmanagedType.LPStr)] string   url,
			[MarshalAs(UnmanagedType.LPStr)] string   localPath,
			int                                       timeout,
			IntPtr                                    callbackParam,
			DownloadFileCallback                      callback);
		/// <summary>
		/// Unlike Delegate_downloadFile it takes no timeout, because the resumable path sets its
		/// own; it does take the expected MD5.
		/// </summary>
		[return: MarshalAs( UnmanagedType.I1 )]
		private delegate bool Delegate_downloadFileResumable(
			[MarshalAs(UnmanagedType.LPStr)] string   url,
			[MarshalAs(UnmanagedType.LPStr)] string   localPath,
			[MarshalAs(UnmanagedType.LPStr)] string   md5,
			IntPtr                                    callbackParam,
			DownloadFileCallback                      callback);
		/// <summary>
		/// pfunc and userdata belong to native; forEachFile hands each path back through
		/// Patcher_forEachFile_callCallback.
		/// </summary>
		private delegate void Delegate_forEachFile(
			[MarshalAs(UnmanagedType.LPStr)] string   dir,
			IntPtr                                    userdata,
			IntPtr                                    pfunc);
		/// <summary>
		/// Both the return value and the out parameter cross as one-byte bools.
		/// </summary>
		[return: MarshalAs( UnmanagedType.I1 )]
		private delegate bool Delegate_needConfirmWirelessDownloading(
			[MarshalAs( UnmanagedType.I1 )] out bool  canDownload);
		/// <summary>
		/// The MessageBoxResult returned and the MessageBoxType received cross by their numeric
		/// values, so these enums must match native.
		/// </summary>
		private delegate UpdateMessageBox.MessageBoxResult Delegate_popMessageBox(
			[MarshalAs( UnmanagedType.LPStr )]  string                   message,
			UpdateMessageBox.MessageBoxType  type);
		private delegate void Delegate_setConfirmWirelessDownloadingResult(
			[MarshalAs( UnmanagedType.I1 )]     bool canDownload);
		private delegate void Delegate_setCurrentProgress(double currentProgress);
		private delegate void Delegate_setErrorText(
			[MarshalAs(UnmanagedType.LPStr)]string    errorText);
		private delegate void Delegate_setStatusText(
			[MarshalAs(UnmanagedType.LPStr)]string    statusText);
		private delegate void Delegate_setTotalProgress(double totalProgress);

		/* 以上类型应与unmanaged code的定义保持一致 */

		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init" )]
		private static extern void Patcher_init(PatcherConfig config);
		/// <summary>
		/// Release calls this only after the worker thread has ended.
		/// </summary>
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_release" )]
		private static extern void Patcher_release();

		/// <summary>
		/// Each of these fills a caller-provided VersionInfo in place instead of returning it.
		/// </summary>
		[DllImport(IMPORT_NAME, EntryPoint = "Patcher_getLocalVersionRef")]
		private static extern void Patcher_getLocalVersionRef(ref VersionInfo verinfo);
		[DllImport(IMPORT_NAME, EntryPoint = "Patcher_loadLocalVersionRef")]
		private static extern void Patcher_loadLocalVersionRef(ref VersionInfo verinfo);
		[DllImport(IMPORT_NAME, EntryPoint = "Patcher_loadLocalBaseVersionRef")]
		private static extern void Patcher_loadLocalBaseVersionRef(ref VersionInfo verinfo);
		/// <summary>
		/// Return pointers to native UTF-16 strings that managed code only reads and does not free.
		/// </summary>
		[DllImport(IMPORT_NAME, EntryPoint = "Patcher_loadPreviewPackMd5")]
		private static extern IntPtr Patcher_loadPreviewPackMd5();
		[DllImport(IMPORT_NAME, EntryPoint = "Patcher_getServerPreviewPackMd5")]
		private static extern IntPtr Patcher_getServerPreviewPackMd5();
		[DllImport(IMPORT_NAME, EntryPoint = "Patcher_getServerVersionRef")]
		private static extern void Patcher_getServerVersionRef(ref VersionInfo verinfo);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_getUpdateStage" )]
		private static extern UpdateStage Patcher_getUpdateStage();

		/// <summary>
		/// These calls block until the native operation ends, so they are only called from the
		/// worker started by startThread.
		/// </summary>
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_initresource" )]
		private static extern ErrorCode Patcher_initresource();
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_autoupdate" )]
		private static extern ErrorCode Patcher_autoupdate();
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_localupdate" )]
		private static extern ErrorCode Patcher_localupdate(
			[MarshalAs( UnmanagedType.LPWStr )] string localPackPath,
			[MarshalAs( UnmanagedType.LPWStr )] string localPackExpansionId,
			double progressBegin,
			double progressEnd);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_fullcheck" )]
		private static extern ErrorCode Patcher_fullcheck();
		/// <summary>
		/// Used by both cancel and Release to ask the running native operation to stop.
		/// </summary>
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_cancelOperation" )]
		private static extern void Patcher_cancelOperation();
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_getUpdateTotalSize" )]
		private static extern long Patcher_getUpdateTotalSize();

		/// <summary>
		/// Registration entry points. Each one receives a delegate that must stay reachable for as
		/// long as the library may call it, which is why initReversePInvoke passes each through
		/// addRef.
		/// </summary>
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_setTotalProgress" )]
		private static extern void Patcher_init_setTotalProgress(Delegate_setTotalProgress func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_setCurrentProgress" )]
		private static extern void Patcher_init_setCurrentProgress(Delegate_setCurrentProgress func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_setStatusText" )]
		private static extern void Patcher_init_setStatusText(Delegate_setStatusText func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_setErrorText" )]
		private static extern void Patcher_init_setErrorText(Delegate_setErrorText func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_checkDiskFreeSpace" )]
		private static extern void Patcher_init_checkDiskFreeSpace(Delegate_checkDiskFreeSpace func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_popMessageBox" )]
		private static extern void Patcher_init_popMessageBox(Delegate_popMessageBox func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_needConfirmWirelessDownloading" )]
		private static extern void Patcher_init_needConfirmWirelessDownloading(Delegate_needConfirmWirelessDownloading func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_setConfirmWirelessDownloadingResult" )]
		private static extern void Patcher_init_setConfirmWirelessDownloadingResult(Delegate_setConfirmWirelessDownloadingResult func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_clearInstalledExpansionPack" )]
		private static extern void Patcher_init_clearInstalledExpansionPack(Delegate_clearInstalledExpansionPack func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_copyResBaseFiles" )]
		private static extern void Patcher_init_copyResBaseFiles(Delegate_copyResBaseFiles func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_forEachFile_callCallback" )]
		private static extern void Patcher_forEachFile_callCallback(
			IntPtr pfunc,
			IntPtr userdata,
			[MarshalAs( UnmanagedType.LPStr )] string filePath);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_forEachFile" )]
		private static extern void Patcher_init_forEachFile(Delegate_forEachFile func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_deleteDirectory" )]
		private static extern void Patcher_init_deleteDirectory(Delegate_deleteDirectory func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_downloadFile" )]
		private static extern void Patcher_init_downloadFile(Delegate_downloadFile func);
		[DllImport( IMPORT_NAME, EntryPoint = "Patcher_init_downloadFileResumable" )]
		private static extern void Patcher_init_downloadFileResumable(Delegate_downloadFileResumable func);

		/// <summary>
		/// Raised inside downloadFile to carry a cancellation out of the completion event, so it
		/// can be told apart from real errors.
		/// </summary>
		private class       DownloadCancelException                        : Exception { }
		private struct      ExpansionPackItem               { public string id; public string path; }
		/// <summary>
		/// Shared between the WebClient completion event and the polling loop in downloadFile. The
		/// fields are volatile so the loop sees done and exception written on the other thread.
		/// </summary>
		private class       DownloadFileState               { public volatile Exception exception; public volatile bool done; }
		/// <summary>
		/// WebClient exposes no timeout, so this subclass applies Timeout, in milliseconds, to each
		/// request it creates. The default of 100000 applies until downloadFile sets a value.
		/// </summary>
		private class       WebClientWithTimeout            : WebClient {
			private     int                       m_timeout = 100000;
			public      int                       Timeout         {
				get => m_timeout;
				set => m_timeout = value; }
			protected override WebRequest         GetWebRequest(Uri uri) {
				var w = base.GetWebRequest(uri);
				w.Timeout = Timeout;
				return w; }
		}
		/// <summary>
		/// Guards m_curThread, which the start methods, isBusy, Release and the exiting worker all
		/// touch.
		/// </summary>
		private Object                              m_threadLock= new object();
		/// <summary>
		/// Keeps every delegate passed to native reachable, so the garbage collector cannot reclaim
		/// one while the library still holds its function pointer.
		/// </summary>
		private List<Object>                        m_refHolder = new List<object>();
		/// <summary>
		/// Callbacks are registered here, once, before setup can be called, so Patcher_init always
		/// finds them installed.
		/// </summary>
		private Patcher()                                                                   { initReversePInvoke(); }

		/// <summary>
		/// Created during type initialization, so the first access to Patcher registers all
		/// callbacks.
		/// </summary>
		private static Patcher m_instance = new Patcher();
		public static Patcher instance()                                                    { return m_instance; }
		/// <summary>
		/// The order matters. The quit flag is set first, because the worker's main-thread waits
		/// are given this flag. The native operation is then cancelled so the worker can return,
		/// and only then is the worker joined. Native resources are freed after the worker has
		/// exited, and the config is cleared last.
		/// </summary>
		public void Release()                                                               {
			quitFlag.Set();
			Patcher_cancelOperation();
			var thread = m_curThread;
			if (thread != null) {
				UnityEngine.Debug.Log("Patcher release start");
				thread.Join();
				UnityEngine.Debug.Log("Patcher release end");
			}
			// The worker clears m_curThread itself when it exits; this clears it only if no other
			// thread was started meanwhile.
			lock (m_threadLock) {
				if (thread == m_curThread) {
					m_curThread = null;
				}
			}
			Patcher_release();
			m_config = new PatcherConfig(); }

		private MainThreadTask.Flag                 m_quitFlag;
		/// <summary>
		/// Created on first use so that setup, Release and every main-thread wait share the same
		/// flag object.
		/// </summary>
		private MainThreadTask.Flag                 quitFlag                                => (m_quitFlag = m_quitFlag ?? new MainThreadTask.Flag());
		private PatcherConfig                       m_config;
		private string                              m_resBaseRelativePath;
		/// <summary>
		/// The worker thread writes this and callers polling getErrorCode read it, hence volatile.
		/// </summary>
		private volatile ErrorCode                  m_errCode;
		/// <summary>
		/// startThread sets this to true and nothing here sets it back. While it is true, callbacks
		/// that touch UI or platform code are routed to the main thread.
		/// </summary>
		private bool                                m_isSubThreadMode;
		private Thread                              m_curThread;
		private double                              m_totalProgress;
		private double                              m_currentProgress;
		private string                              m_statusText;
		private string                              m_errorText;
		
		/// <summary>
		/// Must run before any start call. Clearing the flag undoes a previous Release so
		/// main-thread waits work again, and the stored config and path are what copyResBaseFiles
		/// later reads.
		/// </summary>
		public void                                 setup(PatcherConfig config, string resBaseRelativePath) {
			m_config = config;
			m_resBaseRelativePath = resBaseRelativePath;
			quitFlag.Clear();
			Patcher_init(config); }

		/// <summary>
		/// Each getter starts from -1, so a value the native side leaves untouched reads as
		/// invalid.
		/// </summary>
		public VersionInfo                          getLocalVersion()           { VersionInfo ret = new VersionInfo(-1); Patcher_getLocalVersionRef(ref ret); return ret; }
		public VersionInfo                          loadLocalVersion()          { VersionInfo ret = new VersionInfo(-1); Patcher_loadLocalVersionRef(ref ret); return ret; }
		public VersionInfo                          loadLocalBaseVersion()      { VersionInfo ret = new VersionInfo(-1); Patcher_loadLocalBaseVersionRef(ref ret); return ret; }
		/// <summary>
		/// PtrToStringUni returns null for a null pointer.
		/// </summary>
		public string                               loadPreviewPackMd5()        { return Marshal.PtrToStringUni(Patcher_loadPreviewPackMd5()); }
		public string                               getServerPreviewPackMd5()   { return Marshal.PtrToStringUni(Patcher_getServerPreviewPackMd5()); }
		public VersionInfo                          getServerVersion()          { VersionInfo ret = new VersionInfo(-1); Patcher_getServerVersionRef(ref ret); return ret; }
		public UpdateStage                          getUpdateStage()            { return Patcher_getUpdateStage(); }
		public ErrorCode                            getErrorCode()              { return m_errCode; }
		private bool                                isSubThreadMode()           { return m_isSubThreadMode; }

		/// <summary>
		/// Allows one worker at a time: if the previous worker is still alive, it returns false
		/// without running func. Exceptions escaping func go to exceptionHandler on the worker
		/// thread, or are dropped when the handler is null.
		/// </summary>
		private bool                                startThread(
			ThreadStart func,
			Action<Exception> exceptionHandler = null) {
			// Set before the lock, even when the start is then refused.
			m_isSubThreadMode = true;	// 标记为线程状态,让UI下不影响测试缺省UI
			lock (m_threadLock) {
				if (m_curThread == null || !m_curThread.IsAlive) {
					// The exit step follows the try/catch, so m_curThread is cleared whether func
					// returned or threw.
					m_curThread = new Thread(() => { try { func(); } catch (Exception e) { exceptionHandler?.Invoke(e); } lock( m_threadLock ) { m_curThread = null; } });
					m_curThread.Start();
					return true;
				}
				else {
					return false;
				}
			}
		}
		/// <summary>
		/// The error code is reset to OK first, so getErrorCode reads OK until the worker stores
		/// the native result.
		/// </summary>
		public bool                                 startInitResource(Action<Exception> exceptionHandler = null) {
			m_errCode = ErrorCode.OK;
			return startThread(() => { m_errCode = Patcher_initresource(); }, exceptionHandler);
		}
		public bool                                 startAutoUpdate(Action<Exception> exceptionHandler = null) {
			m_errCode = ErrorCode.OK;
			return startThread(() => { m_errCode = Patcher_autoupdate(); }, exceptionHandler);
		}
		public bool                                 startLocalUpdate(string localPackPath, Action<Exception> exceptionHandler = null) {
			m_errCode = ErrorCode.OK;
			// The whole progress range from 0.0 to 1.0 goes to this one pack, and no expansion id
			// is passed.
			return startThread(() => { m_errCode = Patcher_localupdate(localPackPath, null, 0.0d, 1.0d); }, exceptionHandler);
		}
		public bool                                 startExpansionPackUpdate(Action<Exception> exceptionHandler = null) {
			m_errCode = ErrorCode.OK;
			return startThread(() => { expansionPackUpdateProc(); }, exceptionHandler);
		}
		public IEnumerable                          installExpansionPackInGame(string packId) {
			yield return null;
		}
		/// <summary>
		/// Runs on the worker thread. Installs every pack marked Downloaded, one after another,
		/// through Patcher_localupdate, and gives each a slice of the progress range proportional
		/// to its file size.
		/// </summary>
		private void                                expansionPackUpdateProc() {
			var updatingList = new List<ExpansionPackItem>();
			foreach (var packInfo in ExpansionPackManager.Instance.PackInfoList) {
				if (ExpansionPackManager.Instance.GetPackStateType(packInfo.id) == ExpansionPackStateType.Downloaded) {
					updatingList.Add(new ExpansionPackItem {
						id = packInfo.id,
						path = ExpansionPackManager.Instance.MakePackFilePath(packInfo.id)
					});
				}
			}
			// A pack whose file is missing keeps size 0, so it gets an empty progress slice but is
			// still passed to the installer.
			var sizes = new long[updatingList.Count];
			var totalSize = 0L;
			for (int i = 0, n = updatingList.Count; i < n; ++i) {
				var path = updatingList[i].path;
				var fi = new FileInfo(path);
				if (fi.Exists) {
					sizes[i] = fi.Length;
					totalSize += fi.Length;
				}
			}
			var accuSize = 0L;
			for (int i = 0, n = updatingList.Count; i < n; ++i) {
				var item = updatingList[i];
				// Example: packs of 30 and 70 bytes give a total of 100, so the first maps to
				// 0.0–0.3 and the second to 0.3–1.0.
				var progress0 = (double)accuSize / totalSize;
				var progress1 = (double)(accuSize + sizes[i]) / totalSize;
				var err = Patcher_localupdate(item.path, item.id, progress0, progress1);
				if (err == ErrorCode.OK) {
					ExpansionPackManager.Instance.OnInstallSucceeded(item.id);
				} else if (err == ErrorCode.Restart) {
					// Restart stops the loop at once, leaves the later packs uninstalled, and
					// reports Restart through m_errCode.
					m_errCode = ErrorCode.Restart;
					return;
				} else {
					var result = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
					// Any other failure shows an OK-only message naming the pack on the main
					// thread, then moves on to the next pack.
					if (ExpansionPackManager.Instance.FindPackInfo(item.id, out var info)) {
						var text = string.Format(GameUpdateManager.Instance.StringTable["expansion pack {0} installation failed"], info.name);
						MainThreadTask.RunUntilFinish(UpdateMessageBox.Pop(text, UpdateMessageBox.MessageBoxType.OK).GetEnumerator(), null);
					}
				}
				// This advances for failed packs too, so the following slices stay aligned with
				// their sizes.
				accuSize += sizes[i];
			}
		}
		public bool                                 startFullcheck(Action<Exception> exceptionHandler = null) {
			m_errCode = ErrorCode.OK;
			return startThread(() => { m_errCode = Patcher_fullcheck(); }, exceptionHandler);
		}
		/// <summary>
		/// Native callbacks write these values on the worker thread, and they are read here without
		/// locking.
		/// </summary>
		public double                               getTotalProgress()          => m_totalProgress;
		public double                               getCurrentProgress()        => m_currentProgress;
		public string                               getStatusText()             => m_statusText;
		public string                               getErrorText()              => m_errorText;
		/// <summary>
		/// Reads under the same lock as startThread, so both agree on whether a worker is running.
		/// </summary>
		public bool                                 isBusy()                    { lock( m_threadLock ) { return m_curThread != null && m_curThread.IsAlive; } }
		/// <summary>
		/// Only requests cancellation; it always returns true and does not wait for the worker to
		/// finish.
		/// </summary>
		public bool                                 cancel()                    { Patcher_cancelOperation(); return true; }
		public long                                 getUpdateTotalSize()        { return Patcher_getUpdateTotalSize(); }

		/// <summary>
		/// Static because AOT platforms can only marshal static methods as native callbacks;
		/// instance state is reached through instance().
		/// </summary>
		[AOT.MonoPInvokeCallback(typeof(Delegate_setTotalProgress))]
		private static void                         setTotalProgress(double totalProgress)                              { instance().m_totalProgress = totalProgress; }
		[AOT.MonoPInvokeCallback(typeof(Delegate_setCurrentProgress))]
		private static void                         setCurrentProgress(double currentProgress)                          { instance().m_currentProgress = currentProgress; }
		[AOT.MonoPInvokeCallback(typeof(Delegate_setStatusText))]
		private static void                         setStatusText(string statusText)                                    { instance().m_statusText = statusText; }
		[AOT.MonoPInvokeCallback(typeof(Delegate_setErrorText))]
		private static void                         setErrorText(string errorText)                                      { instance().m_errorText = errorText; }

		/// <summary>
		/// In worker mode the check runs on the main thread while this native thread waits.
		/// retValue stays false if the wait ends before the task has run.
		/// </summary>
		[AOT.MonoPInvokeCallback(typeof(Delegate_checkDiskFreeSpace))]
		private static bool                         checkDiskFreeSpace(string path, ulong size)                         {
			if (instance().isSubThreadMode()) {
				var retValue = false;
				// MainThread
				MainThreadTask.RunUntilFinish(() => retValue = ECPlatformInfo.checkDiskFreeSpace(path, size), instance().quitFlag);
				return retValue;
			} else {
				return ECPlatformInfo.checkDiskFreeSpace(path, size); } }
		
		/// <summary>
		/// Wraps UpdateMessageBox.Pop so that the passed result tuple is filled when the user
		/// answers.
		/// </summary>
		private static IEnumerator                  PopMessageBoxCoroutine(
			string message,
			UpdateMessageBox.MessageBoxType type,
			ReturnTuple<UpdateMessageBox.MessageBoxResult> result) {
				foreach (var item in UpdateMessageBox.Pop(message, type, result))
					yield return item;
			}

		[AOT.MonoPInvokeCallback(typeof(Delegate_popMessageBox))]
		private static UpdateMessageBox.MessageBoxResult   popMessageBox(
			string message,
			UpdateMessageBox.MessageBoxType type) {
			// In worker mode the box is driven to completion on the main thread, and the answer is
			// read from result.value_0.
			if (instance().isSubThreadMode()) {
				// MainThread
				var result = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
				MainThreadTask.RunUntilFinish(PopMessageBoxCoroutine(message, type, result),
					instance().quitFlag);
				return result.value_0;

			} else {
				var result = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
				PopMessageBoxCoroutine(
					message,
					type,
					result);
				return result.value_0;
			}
		}
        /// <summary>
        /// Forwards to GameUpdateManager; the result and canDownload go back to native as one-byte
        /// bools.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(Delegate_needConfirmWirelessDownloading))]
        private static bool                         needConfirmWirelessDownloading(
            out bool                                    canDownload) {
            return GameUpdateManager.Instance.NeedConfirmWirelessDownloading(out canDownload);
        }
        [AOT.MonoPInvokeCallback(typeof(Delegate_setConfirmWirelessDownloadingResult))]
        private static void                         setConfirmWirelessDownloadingResult(
            bool                                        canDownload) {
            GameUpdateManager.Instance.SetConfirmWirelessDownloadingResult(canDownload);
        }
        [AOT.MonoPInvokeCallback(typeof(Delegate_clearInstalledExpansionPack))]
        private static bool                         clearInstalledExpansionPack()                                       {
			return ExpansionPackManager.Instance.ClearInstalledExpansionPack();
		}
		/// <summary>
		/// Copies the packaged base resources from m_resBaseRelativePath into config.resBasePath,
		/// showing localized status text. It relies on setup having stored both values.
		/// </summary>
		[AOT.MonoPInvokeCallback(typeof(Delegate_copyResBaseFiles))]
		private static bool                         copyResBaseFiles()                                                  {
			UnityEngine.Debug.Log("start to copyResBaseFiles");
			return StreamingAssetHelper.CopyAssetDirectoryInThread(instance().m_resBaseRelativePath, instance().m_config.resBasePath, GameUpdateManager.Instance.GetString("installing game data")); }
		[AOT.MonoPInvokeCallback( typeof( Delegate_forEachFile ) )]
		private static void                         forEachFile(string dir, IntPtr userdata, IntPtr pfunc) {
			try {
				var files = Directory.GetFiles(dir);
				foreach (var filePath in files) {
					Patcher_forEachFile_callCallback(pfunc, userdata, filePath); }
			} catch (IOException) {
			}
		}
		[AOT.MonoPInvokeCallback( typeof( Delegate_deleteDirectory ) )]
		private static void                         deleteDirectory(string dir) {
			try {
				// Deletes recursively. Any IOException, including a missing directory, is ignored,
				// so native gets no failure signal.
				Directory.Delete(dir, true);
			} catch (IOException) {
			}
		}
		/// <summary>
		/// Turns WebClient's asynchronous download into a blocking call for the native caller. It
		/// returns true on success and false on cancellation or error, and reports the error
		/// through the native callbacks first.
		/// </summary>
		[AOT.MonoPInvokeCallback( typeof( Delegate_downloadFile ) )]
		private static bool                         downloadFile(
			string                                      url,
			string                                      localPath,
			int                                         timeout,
			IntPtr                                      callbackParam,
			DownloadFileCallback                        callback) {
			UnityEngine.Debug.Log("downloadfile url:" + url + "   path:" + localPath);
			var webClient = new WebClientWithTimeout();
			webClient.Timeout = timeout;
			var state = new DownloadFileState();
			// Set on the first progress event so that OnFileStart fires once, with the total size
			// the server reported.
			var bHasStart = false;
			webClient.DownloadProgressChanged += (sender, arg) => {
				if( !bHasStart ) {
					bHasStart = true;
					if( callback.OnFileStart != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnFileStart( callback.OnFileStart, callbackParam, arg.TotalBytesToReceive ); }
				}
				if( callback.OnProgressChange != IntPtr.Zero ) {
					var goon = DownloadFileCallback.Patcher_downloadFile_callOnProgressChange( callback.OnProgressChange, callbackParam, arg.BytesReceived );
					// A false return from native requests cancellation, which then surfaces in the
					// completed event as Cancelled.
					if( !goon ) { webClient.CancelAsync(); }
				}
			};
			// Completion runs on another thread, so this handler only records the outcome;
			// OnFileDone is called only on success.
			webClient.DownloadFileCompleted += (sender, arg) => {
				if( arg.Cancelled )
					state.exception = new DownloadCancelException();
				else if( arg.Error != null )
					state.exception = arg.Error;
				else if( callback.OnFileDone != IntPtr.Zero ) {
					DownloadFileCallback.Patcher_downloadFile_callOnFileDone( callback.OnFileDone, callbackParam ); }
				state.done = true;
			};
			try {
				webClient.DownloadFileAsync(new Uri(url), localPath);
				// Polls every 20 ms until the completed event fires. An exception stored there is
				// rethrown here so the catch blocks below can classify it.
				while (!state.done)
					Thread.Sleep(20);
				if (state.exception != null)
					throw state.exception;
				return true;
			} catch (DownloadCancelException)
			{
				// Cancellation returns false without any error callback.
				return false;
			} catch (WebException e) {
				UnityEngine.Debug.LogWarning("WebException occurs when downloading " + url + ": " + e);
				// OnNetError().
				var status = (int)e.Status;
                var internalErrCode = 0;
                if (e.Response != null) {
                    internalErrCode = (int)((HttpWebResponse)e.Response).StatusCode;
				}
				
				if( callback.OnNetError != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnNetError( callback.OnNetError, callbackParam, status, internalErrCode ); }
				return false;
			} catch (InvalidOperationException e) {
				// Reported to native as ERR_CREATE_FILE.
				UnityEngine.Debug.LogWarning("InvalidOperationException occurs when downloading " + url + ": " + e);
				if( callback.OnRetError != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnRetError( callback.OnRetError, callbackParam, (int)DownloadFileCallback.Error_code.ERR_CREATE_FILE ); }
				return false;
			} catch (Exception e) {
				UnityEngine.Debug.LogWarning("Exception occurs when downloading " + url + ": " + e);
				// OnFileError().
				if( callback.OnRetError != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnRetError( callback.OnRetError, callbackParam, (int)DownloadFileCallback.Error_code.ERR_UNKNOWN ); }
				return false;
			}
		}
		/// <summary>
		/// Returns the MD5 as 32 lowercase hex digits and puts the byte count in fileSize. An
		/// IOException yields an empty string and size 0; other exceptions propagate.
		/// </summary>
		private static string                       CalcFileMd5AndSize(string filePath, out long fileSize) {
			try {
				var md5 = System.Security.Cryptography.MD5.Create();
				using (var stream = System.IO.File.OpenRead(filePath)) {
				    fileSize = stream.Length;
				    var bytes = md5.ComputeHash(stream);
					return System.BitConverter.ToString(bytes).Replace("-", String.Empty).ToLower();
				}
			} catch (IOException) {
			    fileSize = 0;
				return String.Empty;
			}
		}

		private static string                       CalcFileMd5(string filePath) {
			long fileSize;
			return CalcFileMd5AndSize(filePath, out fileSize);
		}

		/// <summary>
		/// Makes one attempt through Downloader.FileDownloader with a 15-second timeout. It returns
		/// Fail only when the native progress callback asked to cancel and the download returned
		/// normally. Every caught exception is reported, then returns Retry.
		/// </summary>
		private static RownloadFileResumableOnceRet                     downloadFileResumableOnce(
			string                                      url,
			string                                      localPath,
			IntPtr                                      callbackParam,
			DownloadFileCallback                        callback)       {
			var downloader = new Downloader.FileDownloader();
			downloader.Timeout = 15000;
			var bHasStart = false;
			var bCanceled = false;
			downloader.ProgressChanged += (sender, arg) => {
				if( !bHasStart ) {
					bHasStart = true;
					if( callback.OnFileStart != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnFileStart( callback.OnFileStart, callbackParam, arg.TotalFileSize ); }
				}
				if( callback.OnProgressChange != IntPtr.Zero ) {
					var goon = DownloadFileCallback.Patcher_downloadFile_callOnProgressChange( callback.OnProgressChange, callbackParam, arg.CurrentFileSize );
					if( !goon ) {
						bCanceled = true;
						downloader.Cancel();
					}
				}
			};
			// OnFileDone fires as soon as the transfer completes, before downloadFileResumable
			// checks the MD5.
			downloader.DownloadComplete += (sender, arg) => {
				if (callback.OnFileDone != IntPtr.Zero) {
					DownloadFileCallback.Patcher_downloadFile_callOnFileDone(callback.OnFileDone, callbackParam); }
			};
			try {
				downloader.Download(url, localPath);
				return bCanceled ? RownloadFileResumableOnceRet.Fail : RownloadFileResumableOnceRet.OK;
			} catch (WebException e) {
				UnityEngine.Debug.LogWarning("WebException occurs when downloading " + url + ": " + e);
				// OnNetError().
				var status = (int)e.Status;
				var internalErrCode = 0;
				if (e.Response != null) {
                    internalErrCode = (int)((HttpWebResponse)e.Response).StatusCode;
                }
				
				// Right after the process resumes, the failure is retried without sending
				// OnNetError to native.
				if (GameUpdateManager.Instance.IsProcessJustResumed()) {
                    UnityEngine.Debug.Log("downloadFileResumable retry because IsProcessJustResumed");
				    return RownloadFileResumableOnceRet.Retry;
				}
				
				if( callback.OnNetError != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnNetError( callback.OnNetError, callbackParam, status, internalErrCode ); }
				return RownloadFileResumableOnceRet.Retry;
			} catch (UnauthorizedAccessException e) {
				UnityEngine.Debug.LogWarning("UnauthorizedAccessException occurs when downloading " + url + ": " + e);
				if( callback.OnRetError != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnRetError( callback.OnRetError, callbackParam, (int)DownloadFileCallback.Error_code.ERR_CREATE_FILE ); }
				return RownloadFileResumableOnceRet.Retry;
			} catch (ArgumentException e) {	// Invalid file path.
				UnityEngine.Debug.LogWarning("UnauthorizedAccessException occurs when downloading " + url + ": " + e);
				if (callback.OnRetError != IntPtr.Zero) { DownloadFileCallback.Patcher_downloadFile_callOnRetError(callback.OnRetError, callbackParam, (int)DownloadFileCallback.Error_code.ERR_CREATE_FILE); }
				return RownloadFileResumableOnceRet.Retry;
			} catch (Exception e) {
				UnityEngine.Debug.LogWarning("Exception occurs when downloading " + url + ": " + e);
				// OnFileError().
				if( callback.OnRetError != IntPtr.Zero ) { DownloadFileCallback.Patcher_downloadFile_callOnRetError( callback.OnRetError, callbackParam, (int)DownloadFileCallback.Error_code.ERR_UNKNOWN ); }
				return RownloadFileResumableOnceRet.Retry;
			}
		}

		/// <summary>
		/// A resumable download checked against md5. A finished file already at localPath is reused
		/// if its hash matches and is reported to native as started and done; a file with a
		/// different hash is deleted. A file that FileDownloader still marks as in progress is left
		/// in place for it to resume.
		/// </summary>
		[AOT.MonoPInvokeCallback( typeof( Delegate_downloadFileResumable ) )]
		private static bool                         downloadFileResumable(
			string                                      url,
			string                                      localPath,
			string                                      md5,
			IntPtr                                      callbackParam,
			DownloadFileCallback                        callback) {
			if (File.Exists(localPath) && !Downloader.FileDownloader.IsFileInProgress(localPath)) {
				long fileSize;
				var localFileMd5 = CalcFileMd5AndSize(localPath, out fileSize);
				// Both sides are lowercased, so the hash from native may be in either case.
				if (localFileMd5.ToLower() == md5.ToLower()) {
					if (callback.OnFileStart != IntPtr.Zero) { DownloadFileCallback.Patcher_downloadFile_callOnFileStart(callback.OnFileStart, callbackParam, fileSize); }
					if (callback.OnFileDone != IntPtr.Zero) { DownloadFileCallback.Patcher_downloadFile_callOnFileDone(callback.OnFileDone, callbackParam); }
					return true;
				} else {
					File.Delete(localPath);
				}
			}
			// Allow no more than 1 retries.
			var retries = 2;
			// Trace: retries goes from 2 to 1 before the first attempt, and a Retry result
			// continues because 1 > 0. The second attempt leaves 0, so another Retry returns
			// false; that makes at most two attempts.
			while (true)
			{
				retries--;
				UnityEngine.Debug.Log("download url: " + url + "    retry:" + retries);
				var ret = downloadFileResumableOnce(url, localPath, callbackParam, callback);
				if (ret == RownloadFileResumableOnceRet.OK)
				{
					// A completed download whose hash differs is deleted and fails without a
					// retry.
					if (CalcFileMd5(localPath).ToLower() == md5.ToLower())
						return true;
					File.Delete(localPath);
					UnityEngine.Debug.Log("MD5 checked failed.");
					return false;
				}
				else if (ret == RownloadFileResumableOnceRet.Retry && retries > 0)
				{
					continue;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Adds obj to m_refHolder and returns it, so rooting and registration happen in one
		/// expression.
		/// </summary>
		private T                                   addRef<T>(T obj)            { m_refHolder.Add(obj); return obj; }

		/// <summary>
		/// Registers every managed callback with the library, rooting each delegate through addRef
		/// first. It runs once, from the constructor.
		/// </summary>
		private void                                initReversePInvoke()        {
			Patcher_init_setTotalProgress( addRef( new Delegate_setTotalProgress( setTotalProgress ) ) );
			Patcher_init_setCurrentProgress( addRef( new Delegate_setCurrentProgress( setCurrentProgress ) ) );
			Patcher_init_setStatusText( addRef( new Delegate_setStatusText( setStatusText ) ) );
			Patcher_init_setErrorText( addRef( new Delegate_setErrorText( setErrorText ) ) );
			Patcher_init_forEachFile( addRef( new Delegate_forEachFile( forEachFile ) ) );
			Patcher_init_deleteDirectory( addRef( new Delegate_deleteDirectory( deleteDirectory ) ) );
			Patcher_init_downloadFile( addRef( new Delegate_downloadFile( downloadFile ) ) );
			Patcher_init_downloadFileResumable( addRef( new Delegate_downloadFileResumable( downloadFileResumable ) ) );
			Patcher_init_checkDiskFreeSpace( addRef( new Delegate_checkDiskFreeSpace( checkDiskFreeSpace ) ) );
			Patcher_init_popMessageBox( addRef( new Delegate_popMessageBox( popMessageBox ) ) );
			Patcher_init_needConfirmWirelessDownloading(
			    addRef(new Delegate_needConfirmWirelessDownloading(needConfirmWirelessDownloading)));
			Patcher_init_setConfirmWirelessDownloadingResult(
			    addRef(new Delegate_setConfirmWirelessDownloadingResult(setConfirmWirelessDownloadingResult)));
			Patcher_init_clearInstalledExpansionPack(
				addRef(new Delegate_clearInstalledExpansionPack(clearInstalledExpansionPack)));
			Patcher_init_copyResBaseFiles(
				addRef(new Delegate_copyResBaseFiles(copyResBaseFiles)));
			}
		}
	}
