using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

public class ControlTests
{
    const float Frame = 1f / 30f;

    static void SetGlobal(LuaStart lua, string name, object value)
    {
        Funcs.AddObj(lua.L, value);
        LuaDLL.lua_setglobal(lua.L, name);
    }

    [Fact]
    public void ScriptSetsProgressBarToggleAndPopupListAndTheirOnChangeListsRun()
    {
        using (var lua = new LuaStart())
        {
            var bar = new GameObject("bar").AddComponent<UIProgressBar>();
            bar.numberOfSteps = 5;
            var first = new GameObject("first").AddComponent<UIToggle>();
            first.group = 7;
            first.startsActive = true;
            var second = new GameObject("second").AddComponent<UIToggle>();
            second.group = 7;
            var popup = new GameObject("popup").AddComponent<UIPopupList>();
            Player.Frame(Frame);

            var log = new List<string>();
            EventDelegate.Add(bar.onChange, () => log.Add("bar " + UIProgressBar.current.value));
            EventDelegate.Add(first.onChange, () => log.Add(UIToggle.current.name + " " + UIToggle.current.value));
            EventDelegate.Add(second.onChange, () => log.Add(UIToggle.current.name + " " + UIToggle.current.value));
            EventDelegate.Add(popup.onChange, () => log.Add("popup " + UIPopupList.current.value));
            SetGlobal(lua, "bar", bar);
            SetGlobal(lua, "first", first);
            SetGlobal(lua, "second", second);
            SetGlobal(lua, "popup", popup);

            Assert.True(wLua.L.DoString(@"
                bar.value = 0.6
                local stepped = bar.value
                bar.value = 0.55
                bar.value = 3
                barValues = string.format('%.2f %.2f %d', stepped, bar.value, #bar.onChange)
                second.value = true
                toggles = tostring(first.value) .. ' ' .. tostring(second.isChecked)
                popup:AddItem('low')
                popup:AddItem('high')
                popup.selectIndex = 1
                selected = popup.value .. ' ' .. popup.selectIndex
            "), lua.Log);

            Assert.Equal("0.50 1.00 1", lua.Global("barValues"));
            Assert.Equal("false true", lua.Global("toggles"));
            Assert.Equal("high 1", lua.Global("selected"));
            Assert.Equal(new[] { "bar 0.5", "bar 1", "first False", "second True", "popup high" }, log);
        }
    }

    [Fact]
    public void ToggleExGroupKeepsOneOnUnlessItMayHaveNone()
    {
        var first = new GameObject("first").AddComponent<UIToggleEx>();
        var second = new GameObject("second").AddComponent<UIToggleEx>();
        first.group = second.group = 8;
        first.startsActive = true;
        Player.Frame(Frame);
        var changed = new List<string>();
        EventDelegate.Add(first.onChange, () => changed.Add(UIToggleEx.current.name));
        EventDelegate.Add(second.onChange, () => changed.Add(UIToggleEx.current.name));

        first.transform.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
        Assert.True(first.value);
        Assert.Empty(changed);

        second.transform.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
        Assert.Equal(new[] { false, true }, new[] { first.value, second.value });
        Assert.Same(second, UIToggleEx.GetActiveToggle(8));
        Assert.Equal(new[] { "first", "second" }, changed);

        second.optionCanBeNone = true;
        second.transform.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
        Assert.Null(UIToggleEx.GetActiveToggle(8));
    }
}
