using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The behaviours Lua adds to a game object through GameUtil, ticked by its ECObjectComponent.
public class BehaviorTests
{
    const float Frame = 1f / 30f;

    // Lua's object for hero, with ECObjectComponent on it, and its finish log
    static LuaStart Hero()
    {
        LuaStart lua = GameUtilRegistryTests.GameUtil();
        Assert.True(wLua.L.DoString(@"
            hero = GameObject.GameObject('hero')
            GameUtil.AddECObjectComponent({}, hero, false, true)
            finished = ''
            function Finished(name) return function(state) finished = finished .. name .. ' ' .. state .. ' ' end end"), lua.Log);
        return lua;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; ++i)
            Player.Frame(Frame);
    }

    [Fact]
    public void AMoveTakesTheObjectToItsTargetAndFinishesWithSuccess()
    {
        using (var lua = Hero())
        {
            Assert.True(wLua.L.DoString("GameUtil.AddBehavior(hero, 0, 3, 0, 4, 15, Finished('move'))"), lua.Log);
            Frames(5);
            Vector3 halfway = GameObject.Find("hero").transform.position;
            Frames(6);

            Assert.Equal(2.5f, halfway.magnitude, 3);
            Assert.Equal(new Vector3(3f, 0f, 4f), GameObject.Find("hero").transform.position);
            Assert.Equal("move 1 ", lua.Global("finished"));
            // added from a coroutine: its finish is called on the main state
            Assert.True(wLua.L.DoString("coroutine.wrap(function() GameUtil.AddBehavior(hero, 0, 3, 0, 5, 15, Finished('back')) end)()"), lua.Log);
            Frames(4);
            Assert.Equal("move 1 back 1 ", lua.Global("finished"));
            Assert.True(wLua.L.DoString("assert(not pcall(GameUtil.AddBehavior, hero, 42, 1, 2, 3, 4) and not pcall(GameUtil.AddBehavior, hero, -1, 1, 2, 3, 4))"), lua.Log);
            Object.DestroyImmediate(GameObject.Find("hero"));
        }
    }

    [Fact]
    public void BehavioursEndReplacedCancelledOrClearedAndComeBackFromThePool()
    {
        using (var lua = Hero())
        {
            ECBehaviorCache.Instance.Clear();
            var pooled = new ECMoveBehavior();
            ECBehaviorCache.Instance.CacheBehavior(pooled);
            Assert.True(wLua.L.DoString(@"
                GameUtil.AddBehavior(hero, 2, 1, 0, 90, Finished('turn'))
                GameUtil.AddBehavior(hero, 2, 0, 1, 90, Finished('turn2'))
                GameUtil.AddBehavior(hero, 0, 30, 0, 0, 1, Finished('move'))
                GameUtil.AddBehavior(hero, 3, 1, 10, Finished('jump'))"), lua.Log);
            Assert.Null(ECBehaviorCache.Instance.GetBehavior(BehaviorType.Move));
            Frames(2);
            Assert.True(wLua.L.DoString("GameUtil.RemoveBehavior(hero, 0)"), lua.Log);
            Assert.False(wLua.L.DoString("GameUtil.AddBehavior(hero, 0, 1, 2, 3)"));
            Assert.Contains("AddBehavior: param 6 must be number", lua.Log);
            Object.DestroyImmediate(GameObject.Find("hero"));

            Assert.Equal("turn 3 move 0 ", lua.Global("finished"));
            Assert.Same(pooled, ECBehaviorCache.Instance.GetBehavior(BehaviorType.Move));
        }
    }
}
