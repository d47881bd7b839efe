using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;

public class ComponentTests
{
    const float Frame = 1f / 30f;

    static IEnumerator Steps(List<string> log, string name, int count)
    {
        for (int i = 0; i < count; ++i)
        {
            log.Add(name + i);
            yield return null;
        }
    }

    [Fact]
    public void TaskQueueRunsWithinItsPerFrameBudgets()
    {
        var queue = new TaskQueue("queue") { ActionCountLimit = 2, CoroutineCountLimit = 1 };
        var log = new List<string>();
        for (int i = 0; i < 5; ++i)
        {
            int n = i;
            queue.AddActionInMainThread(() => log.Add("action" + n));
        }
        queue.AddCoroutineInMainThread(Steps(log, "a", 2));
        queue.AddCoroutineInMainThread(Steps(log, "b", 1));
        Assert.Equal(new[] { "action0", "action1" }, log);

        var frames = new List<string>();
        for (int frame = 0; frame < 5; ++frame)
        {
            log.Clear();
            Player.Frame(Frame);
            frames.Add(string.Join(" ", log));
        }
        Assert.Equal(new[] { "", "a0", "action2 action3 a1", "action4", "b0" }, frames);
    }

    [Fact]
    public void TaskQueueDefersActionsPastItsTimeBudget()
    {
        var queue = new TaskQueue("slow queue") { ActionTimeLimit = 0.02f };
        int ran = 0;
        for (int i = 0; i < 3; ++i)
            queue.AddActionInMainThread(() => { Thread.Sleep(30); ran++; });
        Assert.Equal(1, ran);

        Player.Frame(Frame);
        Player.Frame(Frame);
        Assert.Equal(1, ran);
        Player.Frame(Frame);
        Assert.Equal(2, ran);
    }

    [Fact]
    public void UIActivatorTargetsFollowTheirObjects()
    {
        var a = new GameObject("a");
        var b = new GameObject("b");
        var target = new GameObject("target");
        // as the host's scene gives it its objects
        var activator = (UIActivator)Player.CreateObject("UIActivator");
        Player.SetField(activator, "objects", "&a, &b");
        Player.SetField(activator, "targets[0]", "&target");
        activator.gameObject.SetActive(true);

        var states = new List<bool>();
        Player.Frame(Frame);
        states.Add(target.activeSelf);
        b.SetActive(false);
        Player.Frame(Frame);
        states.Add(target.activeSelf);
        activator.anyOf = true;
        Player.Frame(Frame);
        states.Add(target.activeSelf);
        activator.whenHidden = true;
        a.SetActive(false);
        Player.Frame(Frame);
        states.Add(target.activeSelf);
        Assert.Equal(new[] { true, false, true, true }, states);

        activator.anyOf = false;
        a.SetActive(true);
        Player.Frame(Frame);
        Assert.False(target.activeSelf);
        foreach (var go in new[] { a, b, target, activator.gameObject })
            Object.DestroyImmediate(go);
    }

    [Fact]
    public void BehaviorCacheKeepsUpToItsLimitPerType()
    {
        var cache = ECBehaviorCache.Instance;
        cache.Clear();
        var move = new ECMoveBehavior { IsValid = false };
        var turns = new[] { new ECTurnBehavior(), new ECTurnBehavior(), new ECTurnBehavior() };
        cache.CacheBehavior(move);
        foreach (var turn in turns)
            cache.CacheBehavior(turn);
        cache.CacheBehavior(new ECJumpBehavior());

        Assert.Same(move, cache.GetBehavior(BehaviorType.Move));
        Assert.True(move.IsValid);
        Assert.Null(cache.GetBehavior(BehaviorType.Move));
        Assert.Same(turns[1], cache.GetBehavior(BehaviorType.Turn));
        Assert.Same(turns[0], cache.GetBehavior(BehaviorType.Turn));
        Assert.Null(cache.GetBehavior(BehaviorType.Turn));
        Assert.Null(cache.GetBehavior(BehaviorType.Jump));
    }
}

public class LightmapTests
{
    static LightmapToCharacterConfig Config(params Color[] colors)
    {
        var config = new GameObject("lightmap").AddComponent<LightmapToCharacterConfig>();
        config.textureSize = new Vector2(2, 2);
        config.lightmapColors = colors;
        config.mapSizeOffset = new Vector4(100, 100, 10, 0);
        return config;
    }

    [Fact]
    public void PbrColorTintsACharacterByItsPlaceOnTheLightmap()
    {
        Color red = new Color(1, 0, 0), green = new Color(0, 1, 0), blue = new Color(0, 0, 1);
        LightmapToCharacter.SetLightmapConfig(Config(red, green, blue, Color.black));
        LightmapToCharacter.Effective = 1f;

        // the character as its bundle carries it: a white body, tinted from the lightmap at its feet
        AssetTests.WriteBundle("componenttests/character", "== GameObject character\n: PbrColor\nPbrColor.Height01 = 0\n" +
            "body : MeshRenderer\n  MeshRenderer.sharedMaterials = $white\n== Material white\ncolor = 1 1 1 1\n");
        var character = (GameObject)Object.Instantiate(AssetUtility.ResourceManager.LoadResource("componenttests/character"));
        Material material = character.GetComponentInChildren<MeshRenderer>().sharedMaterial;

        character.transform.position = new Vector3(-15, 3, -25);
        Player.Frame(1f / 30f);
        Assert.Equal(red, material.color);
        character.transform.position = new Vector3(35, 3, -25);
        Player.Frame(1f / 30f);
        Assert.Equal(green, material.color);

        LightmapToCharacter.SetBlendConfig(Config(red, green, blue, Color.black), Config(blue, blue, blue, blue));
        LightmapToCharacter.Blend = 0.5f;
        character.transform.position = new Vector3(-15, 3, -25);
        Player.Frame(1f / 30f);
        Assert.Equal(new Color(0.5f, 0, 0.5f), material.color);

        LightmapToCharacter.Effective = 0.7f;
        LightmapToCharacter.Blend = 0f;
        LightmapToCharacter.Clear();
        Object.DestroyImmediate(character);
    }
}
