using System;
using System.IO;
using System.Text;
using System.Threading;
using AssetUtility;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AssetTests
{
    const float Frame = 1f / 30f;

    // A bundle file as the game's packer leaves it under the assets folder: the game's header,
    // then the engine's bundle (its assets after the "AssetBundle" line).
    public static void WriteBundle(string path, string assets, ECAssetBundleHeader.BundleOption option = 0,
        ECAssetBundleHeader.BundleSpecialType specialType = 0, params ECAssetBundleHeader.DepInfo[] deps)
    {
        string file = Path.Combine(Application.persistentDataPath, path);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        using (var writer = new BinaryWriter(File.Create(file)))
        {
            writer.Write((int)option);
            writer.Write((int)specialType);
            writer.Write(deps.Length);
            foreach (var dep in deps)
            {
                writer.Write(dep.path);
                writer.Write(dep.name);
            }
            writer.Write(0);
            writer.Write(Encoding.UTF8.GetBytes("AssetBundle\n" + assets));
        }
    }

    static ECAssetBundleHeader.DepInfo Dep(string path, string name)
    {
        return new ECAssetBundleHeader.DepInfo { path = path, name = name };
    }

    // Player frames until done (the file loader's thread works beside them), at most 3 s.
    public static void FramesUntil(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); ++i)
        {
            Player.Frame(Frame);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    static string PrintedBundles()
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        ResourceManager.PrintAllResources();
        Console.SetOut(console);
        return log.ToString();
    }

    [Fact]
    public void AsyncLoadGivesAMaterialWithTheTextureOfTheBundleItDependsOn()
    {
        WriteBundle("assettests/stone_tex", "== Texture2D stone\n4 4");
        WriteBundle("assettests/stone_mat", "== Material stone", 0, ECAssetBundleHeader.BundleSpecialType.Material,
            Dep("assettests/stone_tex", "_MainTex"));

        Object loaded = null;
        ResourceManager.AsyncLoadResource("AssetTests\\Stone_Mat", false, false, asset => loaded = asset, 0);
        Assert.Null(loaded);
        FramesUntil(() => loaded != null);

        var material = Assert.IsType<Material>(loaded);
        Assert.Equal("stone", material.GetTexture("_MainTex").name);
        Assert.Equal(4, material.GetTexture("_MainTex").width);
        // held, the asset is the cache's
        Assert.Same(material, ResourceManager.LoadResource("assettests/stone_mat"));
        Assert.Same(material, ResourceManager.GetResourceInCache("assettests/stone_mat"));
    }

    [Fact]
    public void LoadAndCleanUpUnloadsTheBundlesButOneNotToRelease()
    {
        WriteBundle("assettests/words", "== TextAsset words\nhello");
        WriteBundle("assettests/page", "== TextAsset page\nsee words", 0, 0, Dep("assettests/words", ""));
        WriteBundle("assettests/menu", "== TextAsset menu\nsee words", 0, 0, Dep("assettests/words", ""));
        ResourceManager.AddDonotReleaseResPath("AssetTests/Words");

        Object page = null;
        ResourceManager.AsyncLoadResourceAndCleanUp("assettests/page", true, false, asset => page = asset, 0);
        FramesUntil(() => page != null);
        var menu = (TextAsset)ResourceManager.LoadResourceAndCleanUp("assettests/menu");

        Assert.Equal("see words", ((TextAsset)page).text);
        Assert.Equal("see words", menu.text);
        string bundles = PrintedBundles();
        Assert.Contains("assettests/words", bundles);
        Assert.DoesNotContain("assettests/page", bundles);
        Assert.DoesNotContain("assettests/menu", bundles);
    }

    [Fact]
    public void SepFileBundleIsSplitIntoTheCacheAndLoadedFromThere()
    {
        string cached = ResourceLoader.GetCacheFileAbsPath("assettests/sep");
        File.Delete(cached);
        WriteBundle("assettests/sep", "== TextAsset sep\nfrom the cache", ECAssetBundleHeader.BundleOption.SepFile);

        var asset = (TextAsset)ResourceManager.LoadResource("assettests/sep");

        Assert.Equal("from the cache", asset.text);
        Assert.Equal("AssetBundle\n== TextAsset sep\nfrom the cache", File.ReadAllText(cached));
        var header = new ECAssetBundleHeader();
        using (var dep = File.OpenRead(cached + ".dep"))
            header.Load(dep);
        Assert.Equal(ECAssetBundleHeader.BundleOption.SepFile, header.option);
    }

    [Fact]
    public void MissingBundleReportsFailure()
    {
        bool called = false;
        Object loaded = null;
        ResourceManager.AsyncLoadResource("assettests/missing", false, false, asset => { called = true; loaded = asset; }, 0);
        FramesUntil(() => called);
        Assert.Null(loaded);
        Assert.Null(ResourceManager.LoadResource("assettests/missing"));
    }

    [Fact]
    public void ScriptPlaysAPooledSoundFromItsBundleAndHearsItFadeOut()
    {
        WriteBundle("sounds/bell", "== AudioClip bell\n2");
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString(@"
                local man = SoundCacheMan.Instance
                man:InitSoundType('bells', 'bells', 4)
                bell = man:RequestSound('sounds/bell', 'bells', 5)
                bell:Play(0, false, function(over) ended = tostring(over) end)"), lua.Log);
            LuaInterface.LuaDLL.lua_getglobal(lua.L, "bell");
            var bell = (SoundOne)LuaInterface.Funcs.GetObj(lua.L, -1);
            LuaInterface.LuaDLL.lua_pop(lua.L, 1);
            var source = bell.GetComponent<AudioSource>();

            FramesUntil(() => source.isPlaying);
            Assert.Equal("bell", source.clip.name);
            Assert.Equal(1f, source.volume);

            Assert.True(wLua.L.DoString("bell:Stop(0.5)"), lua.Log);
            Player.Frame(0.25f);
            Assert.Equal(0.5f, source.volume, 3);
            Assert.Null(lua.Global("ended"));
            Player.Frame(0.25f);
            Player.Frame(Frame);
            Assert.Equal("false", lua.Global("ended"));
            Assert.False(source.isPlaying);
            Assert.Equal("unused SoundOne", bell.transform.parent.name);
        }
    }

    [Fact]
    public void FullSoundTypeStopsItsLeastImportantSoundForAMoreImportantOne()
    {
        foreach (string name in new[] { "step", "door", "drip", "alarm" })
            WriteBundle("sounds/" + name, "== AudioClip " + name + "\n3");
        SoundCacheMan man = SoundCacheMan.Instance;
        man.InitSoundType("steps", "steps", 2);
        SoundOne step = man.RequestSound("sounds/step", "steps", 5);
        step.Play(0, false, null);
        SoundOne door = man.RequestSound("sounds/door", "steps", 8);
        door.Play(0, false, null);

        Assert.Null(man.RequestSound("sounds/drip", "steps", 9));
        SoundOne alarm = man.RequestSound("sounds/alarm", "steps", 3);

        Assert.NotNull(alarm);
        Assert.True(step.IsPlaying);
        Assert.False(door.IsPlaying);
        FramesUntil(() => door.transform.parent.name == "unused SoundOne");
        Assert.True(step.IsPlaying);
    }

    [Fact]
    public void MutedSoundTypeKeepsItsSoundsSilent()
    {
        WriteBundle("sounds/song", "== AudioClip song\n5");
        WriteBundle("sounds/tune", "== AudioClip tune\n5");
        SoundCacheMan man = SoundCacheMan.Instance;
        man.InitSoundType("music", "music", 4);
        SoundOne song = man.RequestSound("sounds/song", "music", 5);
        song.Play(0, true, null);

        man.SetMute("music", true, true);
        SoundOne tune = man.RequestSound("sounds/tune", "music", 5);
        tune.Play(0.5f, false, null);
        FramesUntil(() => tune.GetComponent<AudioSource>().isPlaying);
        Player.Frame(0.5f);

        Assert.True(man.GetMute("music"));
        Assert.Equal(0f, song.GetComponent<AudioSource>().volume);
        Assert.Equal(0f, tune.GetComponent<AudioSource>().volume);
        Assert.Equal(1f, tune.currentVolume);
    }
}
