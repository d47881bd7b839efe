/*
 * Exposes a large set of static C# handlers to Lua by building an array of name/handler pairs and
 * handing it to LuaL_SetFuncs under the library name GameUtil. The same class also holds static
 * state that the handlers share: default IO and creation flags, a resource delay, an MD5 instance,
 * two protocol tables, a transform map and bone list, and a file stream with a binary writer and
 * reader. All of this state is static, so there is one copy per process, not one per Lua state.
 * Register has to run against a live Lua state before any script calls a GameUtil function, and
 * Lua_funcs stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using LuaInterface;
using ObveTec;
using ObveTec.IOOperation;
using ObveTec.UtilLua;
using LKIT;

public partial class GameLuaInterface
{
    #region 注册

    /// <summary>
    /// Starts as null and is filled only by Register. Each LuaL_Reg entry is built from a method
    /// group, which C# can only convert to a delegate. Keeping the array in a static field
    /// therefore keeps those delegates reachable after Register returns. A second call to Register
    /// replaces the array, and the old delegates then become unreachable.
    /// </summary>
    internal static LuaInterface.LuaL_Reg[] Lua_funcs = null;

    /// <summary>
    /// Takes a raw Lua state pointer and does not check it for zero. Each call allocates a fresh
    /// array before registering it, so calling it twice registers a second, equivalent set of
    /// handlers under the same library name.
    /// </summary>
    public static void Register(System.IntPtr L)
    {
        // The string in each pair is the name Lua code uses, and it does not have to match the C#
        // method. For example, "AsyncLoad" maps to LuaAsyncLoadResource and "SyncLoad" maps to
        // LuaSyncLoadResource. Renaming a C# method only needs this table updated and leaves Lua
        // callers untouched. Changing a string changes the script-facing name and breaks every Lua
        // call that uses the old one. Keep the strings character for character, including
        // spellings such as "SetDefaultCreateImmidiate", casing such as "md5",
        // "getTextureAssetCacheCount" and "downLoadUrl", and "RestHostComponentInfo". Blank lines
        // inside the initializer only group entries for reading and have no effect on the array.
        Lua_funcs = new LuaInterface.LuaL_Reg[]{
            new LuaInterface.LuaL_Reg("Equals", Equals),
            new LuaInterface.LuaL_Reg("PauseTrigger", PauseTrigger),
            new LuaInterface.LuaL_Reg("SetDefaultSyncIO", SetDefaultSyncIO),
            new LuaInterface.LuaL_Reg("SetDefaultCreateImmidiate", SetDefaultCreateImmidiate),
            new LuaInterface.LuaL_Reg("SetLoadTimeLimit", SetLoadTimeLimit),
            new LuaInterface.LuaL_Reg("SetCreateImmidiateThreshold", SetCreateImmidiateThreshold),
            new LuaInterface.LuaL_Reg("EnableCreateImmidiateThreshold", EnableCreateImmidiateThreshold),
            new LuaInterface.LuaL_Reg("SetResDelay", SetResDelay),
            new LuaInterface.LuaL_Reg("GetResDelay", GetResDelay),
            new LuaInterface.LuaL_Reg("AsyncLoad", LuaAsyncLoadResource),    
            new LuaInterface.LuaL_Reg("SyncLoad", LuaSyncLoadResource),             
            new LuaInterface.LuaL_Reg("PrintResourceCache", PrintResourceCache),             
            new LuaInterface.LuaL_Reg("PrintAllAsset", PrintAllAsset),             
            new LuaInterface.LuaL_Reg("ClearResourceCache", ClearResourceCache),             
            new LuaInterface.LuaL_Reg("SetFileLoaderLowPriority", SetFileLoaderLowPriority),             
            new LuaInterface.LuaL_Reg("AddBehavior", AddBehavior),             
            new LuaInterface.LuaL_Reg("RemoveBehavior", RemoveBehavior),             
            new LuaInterface.LuaL_Reg("AddECObjectComponent", AddECObjectComponent),             
            new LuaInterface.LuaL_Reg("AddECAnimEvtComponent", AddECAnimEvtComponent),             
            new LuaInterface.LuaL_Reg("SetLightmaps", SetLightmaps),             
            new LuaInterface.LuaL_Reg("SetLightmapsDayNightBlend", SetLightmapsDayNightBlend),             
            new LuaInterface.LuaL_Reg("GetMillisecondsFromEpoch", GetMillisecondsFromEpoch),             
            new LuaInterface.LuaL_Reg("GetTickCount", GetTickCount),             
            new LuaInterface.LuaL_Reg("GetServerSendTime", GetServerSendTime),             
            new LuaInterface.LuaL_Reg("GetServerDeltaTime", GetServerDeltaTime),             
            new LuaInterface.LuaL_Reg("SetTimeZoneBias", SetTimeZoneBias),             
            new LuaInterface.LuaL_Reg("SetCanClickNPC", SetCanClickNPC),             
            new LuaInterface.LuaL_Reg("SetCanDragObject", SetCanDragObject),             
            new LuaInterface.LuaL_Reg("SetDragObject", SetDragObject),             
            new LuaInterface.LuaL_Reg("ClearDragObject", ClearDragObject),             
            new LuaInterface.LuaL_Reg("GetScreenCenterPos", GetScreenCenterPos),             
            new LuaInterface.LuaL_Reg("SystemLocalTime", SystemLocalTime),             
            new LuaInterface.LuaL_Reg("OnPrtc_GameDataSend", OnPrtc_GameDataSend),             
            new LuaInterface.LuaL_Reg("AddSleepTimeoutController", AddSleepTimeoutController),             
            new LuaInterface.LuaL_Reg("SetSleepTimeoutController", SetSleepTimeoutController),             
            new LuaInterface.LuaL_Reg("RemoveSleepTimeoutController", RemoveSleepTimeoutController),             
            new LuaInterface.LuaL_Reg("GetProtoStream", GetProtoStream),             
            new LuaInterface.LuaL_Reg("SetMoveStampSn", SetMoveStampSn),             
            new LuaInterface.LuaL_Reg("RestHostComponentInfo", RestHostComponentInfo),             
            new LuaInterface.LuaL_Reg("SetHostSwimState", SetHostSwimState),             
            new LuaInterface.LuaL_Reg("NotifyObjectPos", NotifyObjectPos),             
            new LuaInterface.LuaL_Reg("AddTimer", AddTimer),             
            new LuaInterface.LuaL_Reg("RemoveTimer", RemoveTimer),             
            new LuaInterface.LuaL_Reg("ResetTimer", ResetTimer),             
            new LuaInterface.LuaL_Reg("AddGlobalTimer", AddGlobalTimer),             
            new LuaInterface.LuaL_Reg("AddGlobalLateTimer", AddGlobalLateTimer),             
            new LuaInterface.LuaL_Reg("RemoveGlobalTimer", RemoveGlobalTimer),             
            new LuaInterface.LuaL_Reg("ResetGlobalTimer", ResetGlobalTimer),             
            new LuaInterface.LuaL_Reg("GetAllTimerDebugInfo", GetAllTimerDebugInfo),             
            new LuaInterface.LuaL_Reg("PreloadHUDFont", PreloadHUDFont),             
            new LuaInterface.LuaL_Reg("SetHudText", SetHudText),             
            new LuaInterface.LuaL_Reg("SetHudText3", SetHudText3),             
            new LuaInterface.LuaL_Reg("Get3DPosLerp", Get3DPosLerp),             
            new LuaInterface.LuaL_Reg("AddSkyBoxBehavior", AddSkyBoxBehavior),             
            new LuaInterface.LuaL_Reg("SetSupportPlaneRaycastMask", SetSupportPlaneRaycastMask),             
            new LuaInterface.LuaL_Reg("GetSupportPlaneRaycastMask", GetSupportPlaneRaycastMask),             
            new LuaInterface.LuaL_Reg("RequestFx", RequestFx),
            new LuaInterface.LuaL_Reg("RequestSound", RequestSound),
            new LuaInterface.LuaL_Reg("InitSoundType", InitSoundType),
            new LuaInterface.LuaL_Reg("GetSoundMute", GetSoundMute), 
            new LuaInterface.LuaL_Reg("SetSoundMute", SetSoundMute),
            new LuaInterface.LuaL_Reg("SetSoundMaxCount", SetSoundMaxCount),
            new LuaInterface.LuaL_Reg("Distance", Distance),             
            new LuaInterface.LuaL_Reg("DistanceH", DistanceH),             
            new LuaInterface.LuaL_Reg("Lerp", Lerp),             
            new LuaInterface.LuaL_Reg("Angle", Angle),             
            new LuaInterface.LuaL_Reg("Cross", Cross),             
            new LuaInterface.LuaL_Reg("ShowFPS", ShowFPS),             
            new LuaInterface.LuaL_Reg("ShowStat", ShowStat),             
            new LuaInterface.LuaL_Reg("ShowMemAlloc", ShowMemAlloc),             
            new LuaInterface.LuaL_Reg("Raycast", Raycast),             
            new LuaInterface.LuaL_Reg("ProtocolStatistic", ProtocolStatistic),             
            new LuaInterface.LuaL_Reg("AddStatInfo", AddStatInfo),             
            new LuaInterface.LuaL_Reg("GetTotalTimerCount", GetTotalTimerCount),             
            new LuaInterface.LuaL_Reg("GetAssetsPath", GetAssetsPath),             
            new LuaInterface.LuaL_Reg("RemoveAllStatInfo", RemoveAllStatInfo),             
            new LuaInterface.LuaL_Reg("GenAlphaTexFromJPG", GenAlphaTexFromJPG),             
            new LuaInterface.LuaL_Reg("SetSkinRenderBones", SetSkinRenderBones),
            new LuaInterface.LuaL_Reg("AddRegion", AddRegion),
            new LuaInterface.LuaL_Reg("SnapFullScreen", SnapFullScreen),
            new LuaInterface.LuaL_Reg("ClearRegions", ClearRegions),
            new LuaInterface.LuaL_Reg("GC", GC),
            new LuaInterface.LuaL_Reg("GetMonoTotalMemory", GetMonoTotalMemory),
            new LuaInterface.LuaL_Reg("AddCoolDownData", AddCoolDownData),    
            new LuaInterface.LuaL_Reg("UpdateCoolDownData", UpdateCoolDownData),    
            new LuaInterface.LuaL_Reg("GetCoolDownData", GetCoolDownData),    
            new LuaInterface.LuaL_Reg("AddCoolDownComponent", AddCoolDownComponent),    
            new LuaInterface.LuaL_Reg("AddCoolDownComponentWithOverCB", AddCoolDownComponentWithOverCB),    
            new LuaInterface.LuaL_Reg("AddDieFlyEffect", AddDieFlyEffect),    
            new LuaInterface.LuaL_Reg("AddHudFollowCB", AddHudFollowCB),    
            new LuaInterface.LuaL_Reg("SetShakeDetectorParam", SetShakeDetectorParam),    
            new LuaInterface.LuaL_Reg("Utf8ToUnicode", Utf8ToUnicode),    
            new LuaInterface.LuaL_Reg("UnicodeToUtf8", UnicodeToUtf8),    
            new LuaInterface.LuaL_Reg("GetSupportPlaneHeight", GetSupportPlaneHeight),    
            new LuaInterface.LuaL_Reg("CheckArcPointAvailable", CheckArcPointAvailable),   
            new LuaInterface.LuaL_Reg("CheckLinePointAvailable", CheckLinePointAvailable),    
            new LuaInterface.LuaL_Reg("EnableHudText", EnableHudText),   
            new LuaInterface.LuaL_Reg("EnableIOLog", EnableIOLog),   
            new LuaInterface.LuaL_Reg("GetIOLog", GetIOLog),   
            new LuaInterface.LuaL_Reg("EnableResLog", EnableResLog),   
            new LuaInterface.LuaL_Reg("GetResLog", GetResLog),   
            new LuaInterface.LuaL_Reg("FindResCache", FindResCache),   
            new LuaInterface.LuaL_Reg("AddResCache", AddResCache),   
            new LuaInterface.LuaL_Reg("UpdateResCache", UpdateResCache),   
            new LuaInterface.LuaL_Reg("RemoveAllResCache", RemoveAllResCache),   
            new LuaInterface.LuaL_Reg("GetResCacheCount", GetResCacheCount),   
            new LuaInterface.LuaL_Reg("CreateFencingMesh", CreateFencingMesh),   
            new LuaInterface.LuaL_Reg("CreateDirectoryForFile", CreateDirectoryForFile),   
            new LuaInterface.LuaL_Reg("EmptyDirectory", EmptyDirectory),
            new LuaInterface.LuaL_Reg("IsRunningInEditor", IsRunningInEditor),
            new LuaInterface.LuaL_Reg("GetMaxNGUIDepthRecursively", GetMaxNGUIDepthRecursively),
            new LuaInterface.LuaL_Reg("AddNGUIDepthRecursively", AddNGUIDepthRecursively),
            new LuaInterface.LuaL_Reg("NewGUID", NewGUID),
            new LuaInterface.LuaL_Reg("GetProgramCurrentVersionInfo", GetProgramCurrentVersionInfo),
            new LuaInterface.LuaL_Reg("GetResBaseVersionInfo", GetResBaseVersionInfo),
            new LuaInterface.LuaL_Reg("IsEvaluation", IsEvaluation),
            new LuaInterface.LuaL_Reg("IsForceGuest", IsForceGuest),
            new LuaInterface.LuaL_Reg("GetPreviewSwitch", GetPreviewSwitch),
            new LuaInterface.LuaL_Reg("SetPreviewSwitch", SetPreviewSwitch),
            new LuaInterface.LuaL_Reg("CanTurnOffPreviewSwitch", CanTurnOffPreviewSwitch),
            new LuaInterface.LuaL_Reg("GetPreviewState", GetPreviewState),
            new LuaInterface.LuaL_Reg("Vibrate", Vibrate),
            new LuaInterface.LuaL_Reg("ReleaseAll", ReleaseAll),
            new LuaInterface.LuaL_Reg("UnloadUnusedAssets", UnloadUnusedAssets),
            new LuaInterface.LuaL_Reg("SetMaxResCacheCount", SetMaxResCacheCount),
            new LuaInterface.LuaL_Reg("SetMaxResCacheTime", SetMaxResCacheTime),
            new LuaInterface.LuaL_Reg("DisableBundleAfterAssetReleased",DisableBundleAfterAssetReleased),
            new LuaInterface.LuaL_Reg("BeginSamp", BeginSamp),
            new LuaInterface.LuaL_Reg("EndSamp", EndSamp),
            new LuaInterface.LuaL_Reg("LuaProfilerStart", LuaProfilerStart),
            new LuaInterface.LuaL_Reg("LuaProfilerStop", LuaProfilerStop),
            new LuaInterface.LuaL_Reg("DestroyGameUpdateBackgroundDialog", DestroyGameUpdateBackgroundDialog),
            new LuaInterface.LuaL_Reg("YYBCheckNeedUpdate", YYBCheckNeedUpdate),
            new LuaInterface.LuaL_Reg("YYBPopup", YYBPopup),
            new LuaInterface.LuaL_Reg("GenRandomSeed", GenRandomSeed),
            new LuaInterface.LuaL_Reg("GetDiskFreeSpace", GetDiskFreeSpace),
            new LuaInterface.LuaL_Reg("md5", md5),
            new LuaInterface.LuaL_Reg("Base64Encode", Base64Encode),   
            new LuaInterface.LuaL_Reg("Base64Decode", Base64Decode),
            new LuaInterface.LuaL_Reg("gifConvertPng", gifConvertPng),
            new LuaInterface.LuaL_Reg("GetSpecialRegion", GetSpecialRegion),
            new LuaInterface.LuaL_Reg("getTextureAssetCacheCount",getTextureAssetCacheCount),
            new LuaInterface.LuaL_Reg("downLoadUrl",downLoadUrl),
            new LuaInterface.LuaL_Reg("upLoadFile",upLoadFile),
            new LuaInterface.LuaL_Reg("httpPost",httpPost),
            new LuaInterface.LuaL_Reg("httpPostForm",httpPostForm),
            new LuaInterface.LuaL_Reg("LoadTexture",LoadTexture),
            new LuaInterface.LuaL_Reg("RawGetPosition", RawGetPosition),
            new LuaInterface.LuaL_Reg("PrintObjMapTypesInfo", PrintObjMapTypesInfo),
            new LuaInterface.LuaL_Reg("PrintObjTraceInfo", PrintObjTraceInfo),
            new LuaInterface.LuaL_Reg("GetObjMapCount", GetObjMapCount),
            new LuaInterface.LuaL_Reg("UIReleaseInactive", UIReleaseInactive),
            new LuaInterface.LuaL_Reg("UnbindUserData", UnbindUserData),
            new LuaInterface.LuaL_Reg("GetUsedHeap", GetUsedHeap),
            new LuaInterface.LuaL_Reg("FontRequestCharactersInTexture", FontRequestCharactersInTexture),
            new LuaInterface.LuaL_Reg("CheckSkillGfx", CheckSkillGfx),   
            new LuaInterface.LuaL_Reg("AddAssetCache", AddAssetCache),   
            new LuaInterface.LuaL_Reg("RemoveAssetCache", RemoveAssetCache),   
            new LuaInterface.LuaL_Reg("UpdateAssetCache", UpdateAssetCache),   
            new LuaInterface.LuaL_Reg("RemoveAllAssetCache", RemoveAllAssetCache),   
            new LuaInterface.LuaL_Reg("GetAssetCacheCount", GetAssetCacheCount),   
            new LuaInterface.LuaL_Reg("SetMaxAssetCacheCount", SetMaxAssetCacheCount),   
            new LuaInterface.LuaL_Reg("SetMaxAssetCacheTime", SetMaxAssetCacheTime),   
            new LuaInterface.LuaL_Reg("Kill", Kill),
            new LuaInterface.LuaL_Reg("Exit", Exit),

            new LuaInterface.LuaL_Reg("RecordProtocolBegin", RecordProtocolBegin),
            new LuaInterface.LuaL_Reg("RecordProtocolEnd", RecordProtocolEnd),
            new LuaInterface.LuaL_Reg("RecordProtocolFlush", RecordProtocolFlush),
            new LuaInterface.LuaL_Reg("RecordProtocol", RecordProtocol),
            new LuaInterface.LuaL_Reg("ReplayProtocolBegin", ReplayProtocolBegin),
            new LuaInterface.LuaL_Reg("ReplayProtocolEnd", ReplayProtocolEnd),
            new LuaInterface.LuaL_Reg("OnReplayProtocolStart", OnReplayProtocolStart),
            new LuaInterface.LuaL_Reg("ReadProtocol", ReadProtocol),
            new LuaInterface.LuaL_Reg("ReportProtocolRecord", ReportProtocolRecord),

            new LuaInterface.LuaL_Reg("ScreenShot", ScreenShot),
            
            new LuaInterface.LuaL_Reg("ScreenShotWithCamera", ScreenShotWithCamera),

            new LuaInterface.LuaL_Reg("RefreshDir", RefreshDir),
            new LuaInterface.LuaL_Reg("GetServerList", GetServerList),
            new LuaInterface.LuaL_Reg("GetDirVersionExt",GetDirVersionExt),
            new LuaInterface.LuaL_Reg("GetDirVersion",GetDirVersion),                   
            new LuaInterface.LuaL_Reg("GetAnnouncement",GetAnnouncement),
            new LuaInterface.LuaL_Reg("DownloadAnnouncement",DownloadAnnouncement),
            new LuaInterface.LuaL_Reg("GetResourceUpdateInfo", GetResourceUpdateInfo),
            new LuaInterface.LuaL_Reg("IsNoResourceUpdate", IsNoResourceUpdate),
            new LuaInterface.LuaL_Reg("IsFileExist", IsFileExist),
            new LuaInterface.LuaL_Reg("GetLocalResourceVersion", GetLocalResourceVersion), 
            new LuaInterface.LuaL_Reg("GetLocalPreviewPackMd5", GetLocalPreviewPackMd5),
            new LuaInterface.LuaL_Reg("GetServerPreviewPackMd5", GetServerPreviewPackMd5),
            new LuaInterface.LuaL_Reg("ReadFileAllContent", ReadFileAllContent),
            new LuaInterface.LuaL_Reg("GetFileInfoInRealPckFile", GetFileInfoInRealPckFile),
            new LuaInterface.LuaL_Reg("FileExists", FileExists),
            new LuaInterface.LuaL_Reg("DeleteFile", DeleteFile),
            new LuaInterface.LuaL_Reg("HasDebugPath", HasDebugPath),
            new LuaInterface.LuaL_Reg("SetTerrainPixelError", SetTerrainPixelError),

            new LuaInterface.LuaL_Reg("InitProfilerRecord", InitProfilerRecord),
            new LuaInterface.LuaL_Reg("GetGlobalTimerCount",GetGlobalTimerCount),
            new LuaInterface.LuaL_Reg("GetGlobalLateTimerCount",GetGlobalLateTimerCount),
            new LuaInterface.LuaL_Reg("GetBindUserdataCount",GetBindUserdataCount),
            new LuaInterface.LuaL_Reg("GetCurrentResCacheCount",GetCurrentResCacheCount),
            new LuaInterface.LuaL_Reg("GetCurrentFxCacheCount",GetCurrentFxCacheCount),
            new LuaInterface.LuaL_Reg("GetCurrentECOCCount",GetCurrentECOCCount), 
            new LuaInterface.LuaL_Reg("QProfilerStart", QProfilerStart),
            new LuaInterface.LuaL_Reg("QProfilerStop", QProfilerStop),
            new LuaInterface.LuaL_Reg("QProfilerLocalFlag", QProfilerLocalFlag),
            new LuaInterface.LuaL_Reg("SaveProfilerToFile", SaveProfilerToFile),

            new LuaInterface.LuaL_Reg("GetIpAddress", GetIpAddress),
            new LuaInterface.LuaL_Reg("AddSelfDeactive", AddSelfDeactive),
            new LuaInterface.LuaL_Reg("AddSelfDestroy", AddSelfDestroy),
            new LuaInterface.LuaL_Reg("GetEntryPointConfig", GetEntryPointConfig),
            new LuaInterface.LuaL_Reg("GetClassFuncsTable", GetClassFuncsTable),

            new LuaInterface.LuaL_Reg("SetCustomDebugString", SetCustomDebugString),

            new LuaInterface.LuaL_Reg("ClearCoolDownData", ClearCoolDownData),
            new LuaInterface.LuaL_Reg("RGBToHSV", RGBToHSV),
            new LuaInterface.LuaL_Reg ("TryDO", TryDO),
            new LuaInterface.LuaL_Reg ("SetComponentEnable", SetComponentEnable),
            new LuaInterface.LuaL_Reg("isAssetsFileExist", isAssetsFileExist),
            new LuaInterface.LuaL_Reg("SetUICameraMultiTouchMode", SetUICameraMultiTouchMode),
            new LuaInterface.LuaL_Reg("GetPlatForm", GetPlatForm),
            new LuaInterface.LuaL_Reg("LoadTexture2",LoadTexture2),
            new LuaInterface.LuaL_Reg("GetFileLastAccessTime",GetFileLastAccessTime),
            new LuaInterface.LuaL_Reg("SetFileLastAccessTime",SetFileLastAccessTime),
            new LuaInterface.LuaL_Reg("LuaCutImage",LuaCutImage),
            new LuaInterface.LuaL_Reg("PrintOctets",PrintOctets),
            new LuaInterface.LuaL_Reg("OctetsBase64Encode", OctetsBase64Encode),   
            new LuaInterface.LuaL_Reg("OctetsBase64Decode",OctetsBase64Decode),
            new LuaInterface.LuaL_Reg("OpenExtraPackage",OpenExtraPackage),   
            new LuaInterface.LuaL_Reg("ClearExtraPackageLayer",ClearExtraPackageLayer),
            new LuaInterface.LuaL_Reg("GenerateDeviceInfo",GenerateDeviceInfo),
        };

        // Registers every entry built above in one call, under the fixed library name "GameUtil".
        // Scripts reach these functions through that name. Passing Lua_funcs, not a local array,
        // keeps the handler delegates referenced after registration.
        LuaInterface.LuaL_Reg.LuaL_SetFuncs(L, "GameUtil", Lua_funcs);
    }

    #endregion

    /// <summary>
    /// A second name for the dictionary in LuaStatic.objs, keyed by long. Dictionary is a reference
    /// type, so additions and removals made through either name are visible through both. The
    /// readonly modifier only stops this field from being reassigned; it does not stop changes to
    /// the contents. The field is set once, when GameLuaInterface is first initialized. If
    /// LuaStatic.objs were later pointed at a new dictionary, this field would keep the old one.
    /// </summary>
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    /// <summary>
    /// Process-wide flag that starts false. It is shared by every caller because it is static, so
    /// setting it from one script affects every later use of it.
    /// </summary>
    private static bool m_bDefaultSyncIO             = false;
    /// <summary>
    /// Starts false. The field name is spelled "Immediate", while the registered Lua names for this
    /// feature use "Immidiate". Searching for one spelling will not find the other.
    /// </summary>
    private static bool m_bDefaultCreateImmediate    = false;
    /// <summary>
    /// Float that starts at zero. Being static, one value applies to every caller in the process.
    /// </summary>
    private static float m_resDelay = 0.0f;
    /// <summary>
    /// Bool that starts false and is stored next to m_resDelay. Like the other fields here, it has
    /// one process-wide value.
    /// </summary>
    private static bool m_resDelayOnCache = false;
    /// <summary>
    /// Starts as null, so any code that hashes through this field must create an MD5 instance first
    /// or it will dereference null. A single shared HashAlgorithm instance from
    /// System.Security.Cryptography keeps internal state between calls. Hashing through it should
    /// therefore happen from one thread at a time.
    /// </summary>
    private static MD5 m_md5 = null;
    /// <summary>
    /// Starts false. Like the other static flags, it is not reset when Register runs again. It
    /// keeps whatever value it last held for the whole process.
    /// </summary>
    private static bool m_bProtoStaticEnable = false;
    /// <summary>
    /// Int-to-int dictionary that starts empty. It is static and is not cleared when Register is
    /// called again, so entries accumulate for the life of the process until some code removes
    /// them. Indexing it with a key that was never added throws KeyNotFoundException. TryGetValue
    /// or ContainsKey avoids that.
    /// </summary>
    private static Dictionary<int, int> protocols = new Dictionary<int, int>();
    /// <summary>
    /// Int-to-double dictionary with the same key type as protocols, starting empty. An entry in
    /// one of the two dictionaries does not imply an entry with the same key in the other, so each
    /// lookup needs its own presence check.
    /// </summary>
    private static Dictionary<int, double> proto_times = new Dictionary<int, double>();
    /// <summary>
    /// Static dictionary from string to Transform that lives across calls. Because it lives across
    /// calls, it can hold Transforms whose GameObjects were later destroyed. Unity's overloaded
    /// equality makes such references compare equal to null, so reused entries should be checked
    /// before use. String keys compare by ordinal value, so names differing only in case are
    /// separate entries.
    /// </summary>
    private static Dictionary<string, Transform> s_child_transmap = new Dictionary<string, Transform>();
    /// <summary>
    /// Static Transform list kept across calls. Anything added to it stays until the list is
    /// cleared. Code that reuses it must clear it first, or entries from an earlier call will still
    /// be present.
    /// </summary>
    private static List<Transform> s_bone_list = new List<Transform>();
    /// <summary>
    /// File stream for the protocol record and replay functions, null until opened. The stream is
    /// static, so it stays open between Lua calls until something closes it and sets it back to
    /// null.
    /// </summary>
    static FileStream proto_fs = null;
    /// <summary>
    /// Binary writer that starts as null. With the default constructor, disposing or closing a
    /// BinaryWriter also closes the stream it wraps. Closing the writer therefore ends the
    /// underlying file stream as well, and proto_fs would then point at a closed stream.
    /// </summary>
    static BinaryWriter proto_bw = null;
    /// <summary>
    /// Binary reader that starts as null. Like the writer, a BinaryReader built without leaveOpen
    /// closes its underlying stream when disposed. The reader and writer should not both own
    /// proto_fs, because closing one makes the stream unusable for the other.
    /// </summary>
    static BinaryReader proto_br = null;

    //type -> count
    private struct TypeNameCount
    {
        /// <summary>
        /// Name the count is grouped by. As a string field on a struct, it is copied by reference
        /// when the struct is copied.
        /// </summary>
        public string name;
        /// <summary>
        /// Running total for the name. TypeNameCount is a value type, so incrementing count on a
        /// copy pulled out of a list or dictionary does not change the stored element. The updated
        /// struct has to be written back. Incrementing past int.MaxValue wraps to a negative number
        /// in C#'s default unchecked context.
        /// </summary>
        public int count;
    }
}
