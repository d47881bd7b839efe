/*
 * Holds a bundle file's length and a flag for whether it is created from a file.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AssetUtility
{
    public struct BundleFileInfo
    {
        public int fileLength;
        public bool createFromFile;
    }
}
