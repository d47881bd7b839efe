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
    public void ScriptSetsAPanelAddsAChildAndGivesAButtonItsClickList()
    {
        using (var lua = new LuaStart())
        {
            GameObject root = GUIRoot.GetUIRootObj();
            var panel = new GameObject("panel") { layer = root.layer }.AddComponent<UIPanel>();
            panel.transform.parent = root.transform;
            var template = new GameObject("template");
            template.transform.localScale = new Vector3(3f, 3f, 3f);
            var button = new GameObject("button").AddComponent<UIButton>();
            var clicks = new List<string>();
            var click = new EventDelegate(() => clicks.Add(UIButton.current.name));
            SetGlobal(lua, "panel", panel);
            SetGlobal(lua, "template", template);
            SetGlobal(lua, "button", button);
            SetGlobal(lua, "click", click);
            SetGlobal(lua, "uiCamera", GUIRoot.GetCamera());
            Player.Frame(Frame);

            Assert.True(wLua.L.DoString(@"
                panel.depth = 5
                panel.alpha = 1.5
                panel.clipping = 3
                panel.baseClipRegion = Vector4.new(10, 0, 200, 100)
                panel.clipOffset = Vector2.new(5, 5)
                local r = panel.finalClipRegion
                panelState = string.format('%d %g %d %s %g %g %g %g', panel.depth, panel.alpha, panel.clipping, tostring(panel.hasClipping), r.x, r.y, r.z, r.w)
                camera = tostring(UICamera.currentCamera == uiCamera)
                local child = NGUITools.AddChild(panel.gameObject, template)
                local s = child.transform.localScale
                added = string.format('%s %s %g %d', child.transform.parent.name, tostring(child.layer == panel.gameObject.layer), s.x, panel.transform.childCount)
                NGUITools.SetActive(child, false)
                active = tostring(child.activeSelf)
                button.onClick = { click }
                UICamera.SimulateNotify(button.gameObject, 'OnClick', nil)
            "), lua.Log);

            Assert.Equal("5 1 3 true 15 5 200 100", lua.Global("panelState"));
            Assert.Equal("true", lua.Global("camera"));
            Assert.Equal("panel true 1 1", lua.Global("added"));
            Assert.Equal("false", lua.Global("active"));
            Assert.Equal(new[] { "button" }, clicks);
            Object.DestroyImmediate(root);
        }
    }

    [Fact]
    public void AMissingStreamingAssetAndAnEmptyPopupListReadEmptyInLua()
    {
        using (var lua = new LuaStart())
        {
            SetGlobal(lua, "popup", new GameObject("popup").AddComponent<UIPopupList>());
            Assert.True(wLua.L.DoString(@"
                popup.selectIndex = 2
                read = StreamingAssetHelper.ReadFileText('config/missing.xml') .. '|' .. popup.value"), lua.Log);
            Assert.Equal("|", lua.Global("read"));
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
