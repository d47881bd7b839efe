using LuaInterface;
using UnityEngine;
using Xunit;

public class Greeter : MonoBehaviour
{
    public string greeting;
    public Transform hand;
    public string greeted;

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
}
