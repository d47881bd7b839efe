using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class Greeter : MonoBehaviour
{
    public string greeting;
    public Transform hand;
    public string greeted;
    public string seenInAwake;
    string m_Private = "unset";

    public string Private { get { return m_Private; } set { m_Private = value; } }

    void Awake()
    {
        seenInAwake = greeting + " " + (hand == null ? "no hand" : hand.name);
    }

    void Greet(string who)
    {
        greeted = who;
    }
}

public class ObjectTests
{
    static Greeter Hero()
    {
        var go = new GameObject("hero") { tag = "Player" };
        go.AddComponent<AudioSource>().volume = 0.5f;
        var hero = go.AddComponent<Greeter>();
        hero.greeting = "hello";
        hero.hand = new GameObject("hand").transform;
        hero.hand.parent = go.transform;
        return hero;
    }

    [Fact]
    public void ScriptCopiesAnObjectAndReachesItsComponents()
    {
        using (var lua = new LuaStart())
        {
            Greeter hero = Hero();
            LuaStatic.AddGameObject2Lua(lua.L, hero);
            LuaDLL.lua_setglobal(lua.L, "hero");

            Assert.True(wLua.L.DoString("require 'ObjectUse'"), lua.Log);

            Assert.Equal("hero(Clone) true false 0.5 true", lua.Global("result"));
            LuaDLL.lua_getglobal(lua.L, "copy");
            var copy = (Greeter)Funcs.GetObj(lua.L, -1);
            LuaDLL.lua_pop(lua.L, 1);
            Assert.NotSame(hero, copy);
            Assert.Equal("lua", copy.greeted);
            Assert.Empty(hero.greeted);
            Assert.Equal("hello", copy.greeting);
            Assert.Equal(copy.transform.Find("hand"), copy.hand);
            Assert.False(hero.gameObject.GetComponent<AudioSource>().isPlaying);
        }
    }

    [Fact]
    public void CopyAwakensWithItsFieldsSetAndKeepsInactiveChildrenAsleep()
    {
        Greeter hero = Hero();
        hero.Private = "original";
        var sleeper = new GameObject("sleeper");
        sleeper.transform.parent = hero.transform;
        sleeper.SetActive(false);
        sleeper.AddComponent<Greeter>();

        var copy = (Greeter)Object.Instantiate(hero);

        Assert.Equal("hello hand", copy.seenInAwake);
        Assert.Equal("unset", copy.Private);
        var sleeperCopy = copy.transform.Find("sleeper").gameObject;
        Assert.False(sleeperCopy.activeSelf);
        Assert.Empty(sleeperCopy.GetComponent<Greeter>().seenInAwake);
    }

    [Fact]
    public void SendMessageWithoutReceiverIsAnErrorOnlyWhenRequired()
    {
        using (var lua = new LuaStart())
        {
            var box = new GameObject("box").AddComponent<BoxCollider>();
            box.SendMessage("Nobody", SendMessageOptions.DontRequireReceiver);
            Assert.DoesNotContain("Nobody", lua.Log);
            box.SendMessage("Nobody", SendMessageOptions.RequireReceiver);
            Assert.Contains("Error: SendMessage Nobody has no receiver", lua.Log);
        }
    }

    [Fact]
    public void ResourcesLoadReadsTextAndStandsInForMissingPrefabs()
    {
        string dir = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources", "objecttests");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "note.txt"), "\uFEFF<strings/>");
        try
        {
            var note = (TextAsset)Resources.Load("objecttests/note");
            var prefab = (GameObject)Resources.Load("objecttests/missing");
            var copy = (GameObject)Object.Instantiate(prefab);

            Assert.Equal("<strings/>", note.text);
            Assert.Null(Resources.Load("objecttests/missing", typeof(TextAsset)));
            Assert.Equal("missing", prefab.name);
            Assert.Single(prefab.GetComponents(typeof(Component)));
            Assert.Equal("missing(Clone)", copy.name);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void RaycastHitsTheNearestBoxOnTheLayersAsked()
    {
        var near = new GameObject("near") { layer = 3 }.AddComponent<BoxCollider>();
        near.transform.position = new Vector3(0f, 0f, 5f);
        var far = new GameObject("far").AddComponent<BoxCollider>();
        far.transform.position = new Vector3(0f, 0f, 10f);
        far.transform.localScale = new Vector3(4f, 4f, 4f);
        far.transform.rotation = Quaternion.Euler(new Vector3(0f, 45f, 0f));
        var behind = new GameObject("behind").AddComponent<BoxCollider>();
        behind.transform.position = new Vector3(0f, 0f, -5f);

        RaycastHit hit;
        Assert.True(Physics.Raycast(new Vector3(0f, 0.5f, 0f), new Vector3(0f, 0f, 2f), out hit, 100f, 1 << 3));
        Assert.Same(near, hit.collider);
        Assert.Equal(4.5f, hit.distance, 4);
        Assert.Equal(new Vector3(0f, 0f, -1f), hit.normal);

        Assert.True(Physics.Raycast(new Vector3(0f, 0.5f, 0f), Vector3.forward, out hit, 100f, 1));
        Assert.Same(far, hit.collider);
        Assert.Equal(10f - 2f * (float)System.Math.Sqrt(2), hit.distance, 4);
        Assert.Equal(new Vector3(0f, 0.5f, hit.distance), hit.point);

        Assert.False(Physics.Raycast(new Vector3(0f, 0.5f, 0f), Vector3.forward, out hit, 7f, 1));
        foreach (var box in new[] { near, far, behind })
            Object.DestroyImmediate(box.gameObject);
    }
}
