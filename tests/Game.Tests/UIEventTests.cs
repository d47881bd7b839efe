using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class UIEventTests
{
    const float Frame = 1f / 30f;

    static GameObject Widget(string name)
    {
        GameObject root = GUIRoot.GetUIRootObj();
        var widget = new GameObject(name) { layer = root.layer };
        widget.transform.parent = root.transform;
        widget.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0f);
        return widget;
    }

    // A host tap on the widget where the UI camera shows it.
    internal static void Tap(GameObject widget)
    {
        Vector3 at = GUIRoot.GetCamera().WorldToScreenPoint(widget.transform.position);
        Player.ReadInput(new StringReader(string.Format(CultureInfo.InvariantCulture,
            "0.02 touch began 0 {0} {1}\n0.05 touch ended 0 {0} {1}\n", at.x, at.y)));
        for (int frame = 0; frame < 3; ++frame)
            Player.Frame(Frame);
    }

    [Fact]
    public void PressAndClickReachTheLuaHandlersUntilOneIsRemoved()
    {
        using (var lua = new LuaStart())
        {
            GameObject button = Widget("button");
            Funcs.AddObj(lua.L, button);
            LuaDLL.lua_setglobal(lua.L, "button");
            Assert.True(wLua.L.DoString(@"
                heard = ''
                function onClick(go) heard = heard .. 'click ' .. go.name .. ' ' end
                function onPress(go, down) heard = heard .. 'press ' .. tostring(down) .. ' ' end
                button:AddUIEventHandler('onClick', onClick)
                button:AddUIEventHandler('onPress', onPress)
            "), lua.Log);
            Tap(button);
            Assert.Equal("press true press false click button ", lua.Global("heard"));
            Assert.True(wLua.L.DoString("heard = '' button:RemoveUIEventHandler('onClick', onClick)"), lua.Log);
            int top = LuaDLL.lua_gettop(lua.L);
            Tap(button);
            Assert.Equal("press true press false ", lua.Global("heard"));

            // added again after the removed one is gone: heard once, the handlers' arguments popped
            Assert.True(wLua.L.DoString("heard = '' button:AddUIEventHandler('onClick', onClick)"), lua.Log);
            Tap(button);
            Assert.Equal("press true press false click button ", lua.Global("heard"));
            Assert.Equal(top, LuaDLL.lua_gettop(lua.L));

            Assert.True(wLua.L.DoString(@"heard = ''
                button:AddUIEventHandler('onTooltip', function(go, show) heard = 'tooltip ' .. tostring(show) end)"), lua.Log);
            UICamera.Notify(button, "OnTooltip", true);
            Assert.Equal("tooltip true", lua.Global("heard"));
            Object.DestroyImmediate(GUIRoot.GetUIRootObj());
        }
    }

    [Fact]
    public void TouchedObjectsMessagesReachTheLuaMessageTable()
    {
        using (var lua = new LuaStart())
        {
            // the hook EntryPoint sets at the start, alone (a start run before may have set it too)
            UICamera.OnNotifyHandler hooks = UICamera.onNotifyHandler;
            UICamera.onNotifyHandler = GUIMsgHandler.OnNotify;
            try
            {
                var panel = new GameObject("panel");
                GameObject button = Widget("button");
                Funcs.AddObj(lua.L, panel);
                LuaDLL.lua_setglobal(lua.L, "panel");
                Funcs.AddObj(lua.L, button);
                LuaDLL.lua_setglobal(lua.L, "button");
                Assert.True(wLua.L.DoString(@"
                    heard = ''
                    local events = { name = 'login' }
                    local handlers = {
                        OnClick = function(ev, go) heard = heard .. ev.name .. ' click ' .. go.name .. ' ' end,
                    }
                    handler = panel:AddComponent('GUIMsgHandler')
                    handler:SetMsgTable(handlers, events)
                    handler:Touch(button)
                "), lua.Log);
                Tap(button);
                Assert.Equal("login click button ", lua.Global("heard"));

                // an argument that is no object is a script error, and the script goes on
                Assert.True(wLua.L.DoString("untouched = tostring(pcall(handler.UnTouch, handler, 'button'))"), lua.Log);
                Assert.Equal("false", lua.Global("untouched"));
                Assert.True(wLua.L.DoString("heard = '' handler:UnTouch(button)"), lua.Log);
                Tap(button);
                Assert.Equal("", lua.Global("heard"));
            }
            finally
            {
                UICamera.onNotifyHandler = hooks;
                Object.DestroyImmediate(GUIRoot.GetUIRootObj());
            }
        }
    }
}
