using UnityEngine;
using Debug = UnityEngine.Debug;

namespace PatcherSpace
{
    /// <summary>
    /// A struct, so assignment copies it; a default config has null strings and targetVersion 0.
    /// </summary>
    public struct LauncherConfig
    {
        /// <summary>
        /// 下载资源服务器地址
        /// </summary>
        public string resourcePath;
     
        /// <summary>
        /// 多语言字符串表
        /// </summary>
        public StringTable stringTable;
        
        /// <summary>
        ///  目标版本
        /// </summary>
        public int targetVersion;
        
        /// <summary>
        /// 包的地址
        /// </summary>
        public string packAddress;
        
        /// <summary>
        ///  压缩包MD5值
        /// </summary>
        public string packMd5;
        
        /// <summary>
        /// 临时文件路径
        /// </summary>
        public string tempDir;
    }
}
