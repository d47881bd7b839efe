using System;
using System.Collections.Generic;
using System.IO;

// Stand-in for the native library's file packages, read as plain folders: a package is the folder
// pkgpath/pkgname, opened into a numbered layer. A relative path is read from the debug folder
// first, then from the open packages (the higher layer, and in a layer the later opened, first),
// then as it is given.
public static partial class AFileWrapper
{
    // Loose files that take the place of the packages' own (the assets folder's "pck")
    public static string PckDebugDir = string.Empty;

    static readonly SortedDictionary<int, List<string>> s_layers = new SortedDictionary<int, List<string>>();

    public static bool af_OpenFilePackage(int layer, string pkgpath, string pkgname)
    {
        string dir = Path.Combine(pkgpath, pkgname);
        if (!Directory.Exists(dir))
        {
            return false;
        }

        List<string> packages;
        if (!s_layers.TryGetValue(layer, out packages))
        {
            packages = new List<string>();
            s_layers[layer] = packages;
        }
        packages.Remove(dir);
        packages.Add(dir);
        return true;
    }

    public static void exp_af_CloseAllPackagesOfLayer(int layer)
    {
        s_layers.Remove(layer);
    }

    // The file's text, or null when no folder has it
    public static string af_ReadAllText(string path)
    {
        string file = FindFile(path);
        return file == null ? null : File.ReadAllText(file);
    }

    static string FindFile(string path)
    {
        if (Path.IsPathRooted(path))
        {
            return File.Exists(path) ? path : null;
        }

        if (!string.IsNullOrEmpty(PckDebugDir) && File.Exists(Path.Combine(PckDebugDir, path)))
        {
            return Path.Combine(PckDebugDir, path);
        }

        var layers = new List<int>(s_layers.Keys);
        for (int i = layers.Count - 1; i >= 0; --i)
        {
            List<string> packages = s_layers[layers[i]];
            for (int k = packages.Count - 1; k >= 0; --k)
            {
                string file = Path.Combine(packages[k], path);
                if (File.Exists(file))
                {
                    return file;
                }
            }
        }

        return File.Exists(path) ? path : null;
    }
}
