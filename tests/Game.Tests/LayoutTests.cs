using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LayoutTests
{
    const float Frame = 1f / 30f;

    [Fact]
    public void ScriptPlaysATweenThatReachesItsEndAndFinishesOnce()
    {
        using (var lua = new LuaStart())
        {
            var go = new GameObject("panel");
            Funcs.AddObj(lua.L, go);
            LuaDLL.lua_setglobal(lua.L, "go");

            Assert.True(wLua.L.DoString(@"
                tween = TweenPosition.Begin(go, 0.5, Vector3.new(0, 0, 0))
                tween.from = Vector3.new(0, 0, 0)
                tween.to = Vector3.new(30, -60, 0)
                tween.duration = 0.5
                tween.method = 0
                tween:ResetToBeginning()
                tween:PlayForward()
            "), lua.Log);

            var tween = go.GetComponent<TweenPosition>();
            tween.identity = "slide";
            var finished = new List<string>();
            EventDelegate.Add(tween.onFinished, () => finished.Add(UITweener.current.identity));

            for (int i = 0; i < 6; ++i)
                Player.Frame(Frame);
            Vector3 halfway = go.transform.localPosition;
            for (int i = 0; i < 20; ++i)
                Player.Frame(Frame);

            Assert.Equal(new Vector3(12f, -24f, 0f), halfway);
            Assert.Equal(new Vector3(30f, -60f, 0f), go.transform.localPosition);
            Assert.Equal(new[] { "slide" }, finished);
            Assert.False(tween.enabled);
        }
    }
}
