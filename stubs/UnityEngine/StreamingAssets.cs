// Stand-in for UnityEngine.Application.streamingAssetsPath: the player's StreamingAssets folder, beside the engine as a player's data is.
using System;
using System.IO;

namespace UnityEngine
{
    public static partial class Application
    {
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets"); }
        }
    }
}
