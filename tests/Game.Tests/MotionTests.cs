using LuaInterface;
using UnityEngine;
using Xunit;

public class MotionTests
{
    const float Frame = 1f / 30f;

    [Fact]
    public void ScriptFliesAMotorAndHearsOnceThatItArrived()
    {
        using (var lua = new LuaStart())
        {
            var arrow = new GameObject("arrow").AddComponent<LinearMotor>();
            LuaStatic.AddGameObject2Lua(lua.L, arrow);
            LuaDLL.lua_setglobal(lua.L, "arrow");

            Assert.True(wLua.L.DoString("require 'MotorUse'"), lua.Log);
            for (int frame = 0; frame < 40; ++frame)
                Player.Frame(Frame);

            Assert.Equal("1", lua.Global("arrivals"));
            Assert.True((arrow.transform.position - new Vector3(3f, 0f, 4f)).magnitude <= 0.05f);
            Object.DestroyImmediate(arrow.gameObject);
        }
    }

    [Fact]
    public void LinearMotorChasesItsTargetFacingIt()
    {
        var target = new GameObject("target");
        target.transform.position = new Vector3(0f, 0f, 2.05f);
        var motor = new GameObject("motor").AddComponent<LinearMotor>();
        motor.Fly(Vector3.zero, target.transform, 3f, 0.01f, 0f, LUAREF.LUA_NOREF);

        float facing = 0f;
        for (int frame = 0; frame < 30; ++frame)
        {
            if (frame < 10)
                target.transform.position += new Vector3(0.03f, 0f, 0f);
            Player.Frame(Frame);
            if (frame == 9)
                facing = Vector3.Angle(motor.transform.forward, target.transform.position - motor.transform.position);
        }

        Assert.True(facing < 1f, facing.ToString());
        Vector3 left = target.transform.position - motor.transform.position;
        Assert.True(left.magnitude <= 0.01f, left.ToString("F3"));
        Object.DestroyImmediate(target);
        Object.DestroyImmediate(motor.gameObject);
    }

    [Fact]
    public void CameraFollowsItsHostAndZoomsUntilTheScriptSaysNo()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(ECGame.Instance.Init());
            var hero = new GameObject("hero");
            var rig = new GameObject("rig");
            var lens = new GameObject("lens").AddComponent<Camera>();
            lens.transform.parent = rig.transform;
            LuaStatic.AddGameObject2Lua(lua.L, hero);
            LuaDLL.lua_setglobal(lua.L, "hero");
            LuaStatic.AddGameObject2Lua(lua.L, lens);
            LuaDLL.lua_setglobal(lua.L, "lens");
            Assert.True(wLua.L.DoString("require 'CameraUse'"), lua.Log);

            ECGame.Instance.Tick(Frame);
            ECGame.Instance.LateTick(Frame);
            Vector3 offset = rig.transform.position - hero.transform.position;
            for (int frame = 0; frame < 6; ++frame)
            {
                hero.transform.position += new Vector3(0.1f, 0f, 0.2f);
                Assert.True(wLua.L.DoString("MainCamera.ManualAdjustCamera2('move', -0.4)"), lua.Log);
                ECGame.Instance.Tick(Frame);
                ECGame.Instance.LateTick(Frame);
            }

            Assert.True(wLua.L.DoString("zooms = table.concat(zooms, ', ')"));
            Assert.Equal("true 7.59, true 7.19, true 6.79, true 6.39, true 5.99, true 5.99", lua.Global("zooms"));
            Vector3 now = rig.transform.position - hero.transform.position;
            Assert.Equal(offset.magnitude - 1.6f, now.magnitude, 3);
            Assert.True(Vector3.Angle(offset, now) < 0.01f);
            Vector3 eye = hero.transform.position + new Vector3(0f, 1.45f, 0f);
            Assert.True(Vector3.Angle(rig.transform.forward, eye - rig.transform.position) < 0.01f);
            Object.DestroyImmediate(hero);
            Object.DestroyImmediate(rig);
        }
    }

    [Fact]
    public void DieFlyEffectFliesToItsPointAndLandsOnTheTerrain()
    {
        var ground = new GameObject("ground") { layer = LayerMask.NameToLayer("Terrain") };
        ground.transform.position = new Vector3(0f, 1f, 0f);
        ground.AddComponent<BoxCollider>().size = new Vector3(20f, 1f, 20f);
        var body = new GameObject("body");
        body.transform.position = new Vector3(0f, 3f, 0f);
        var model = new GameObject("model");
        model.transform.parent = body.transform;
        var animation = model.AddComponent<Animation>();
        var fly = new AnimationClip { name = "die_fly" };
        fly.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0f, 0f, 1f, 1f));
        animation.AddClip(fly, "die_fly");
        var effect = body.AddComponent<DieFlyEffect>();

        effect.Play(new Vector3(4f, 0f, 3f), "die_fly");
        Assert.True(animation.IsPlaying("die_fly"));
        Assert.Equal(1, animation["die_fly"].layer);
        // it slows down over the ground and keeps its height until it lands
        var flown = new float[40];
        float height = 0f;
        for (int frame = 0; frame < flown.Length; ++frame)
        {
            Player.Frame(Frame);
            Vector3 p = body.transform.position;
            flown[frame] = new Vector3(p.x, 0f, p.z).magnitude;
            if (frame == 20)
                height = p.y;
        }

        Assert.True(flown[5] - flown[4] > flown[21] - flown[20], string.Join(" ", flown));
        Assert.Equal(3f, height);
        Assert.Equal(new Vector3(4f, 1.6f, 3f), body.transform.position);
        Object.DestroyImmediate(ground);
        Object.DestroyImmediate(body);
    }
}
