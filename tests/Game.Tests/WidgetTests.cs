using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

public class WidgetTests
{
    static void SetGlobal(LuaStart lua, string name, object value)
    {
        Funcs.AddObj(lua.L, value);
        LuaDLL.lua_setglobal(lua.L, name);
    }

    [Fact]
    public void ScriptSetsAndReadsLabelTextAndSpriteNameAndSize()
    {
        using (var lua = new LuaStart())
        {
            var atlas = new GameObject("atlas").AddComponent<UIAtlas>();
            var icon = new UISpriteData { name = "icon" };
            icon.SetRect(0, 0, 30, 20);
            icon.SetPadding(1, 2, 1, 2);
            atlas.spriteList = new List<UISpriteData> { icon };
            var label = new GameObject("label").AddComponent<UILabel>();
            var sprite = new GameObject("sprite").AddComponent<UISprite>();
            sprite.atlas = atlas;
            SetGlobal(lua, "label", label);
            SetGlobal(lua, "sprite", sprite);

            Assert.True(wLua.L.DoString(@"
                label.fontSize = 20
                label.overflowMethod = 2 -- resize freely
                label.text = 'Gold [ff0000]12[-]'
                text = label.text .. '|' .. label.width .. 'x' .. label.height
                sprite.spriteName = 'missing'
                missing = tostring(sprite.isValid)
                sprite.spriteName = 'icon'
                sprite:MakePixelPerfect()
                icon = sprite.spriteName .. ' ' .. tostring(sprite.isValid) .. ' ' .. sprite.width .. 'x' .. sprite.height
            "), lua.Log);

            Assert.Equal("Gold [ff0000]12[-]|140x20", lua.Global("text"));
            Assert.Equal("false", lua.Global("missing"));
            Assert.Equal("icon true 32x24", lua.Global("icon"));
        }
    }

    [Fact]
    public void WidgetBoundsFollowItsPivotAndMovedTransform()
    {
        using (var lua = new LuaStart())
        {
            var panel = new GameObject("panel");
            var widget = new GameObject("widget").AddComponent<UIWidget>();
            widget.transform.parent = panel.transform;
            SetGlobal(lua, "panel", panel.transform);
            SetGlobal(lua, "widget", widget);

            Assert.True(wLua.L.DoString(@"
                widget:SetDimensions(40, 20)
                widget.pivot = 0 -- top left
                widget.cachedTransform.localPosition = Vector3.new(100, 50, 0)
                local b = NGUIMath.CalculateRelativeWidgetBounds2t1b(panel, panel, false)
                bounds = string.format('%g %g %g %g', b.min.x, b.min.y, b.max.x, b.max.y)
            "), lua.Log);

            Assert.Equal("100 30 140 50", lua.Global("bounds"));
        }
    }
}
