using LuaInterface;
using UnityEngine;
using Xunit;

public class ListTests
{
    static void SetGlobal(LuaStart lua, string name, object value)
    {
        Funcs.AddObj(lua.L, value);
        LuaDLL.lua_setglobal(lua.L, name);
    }

    // A vertical list 200 x 300 in UI pixels, its first child the item template.
    static UIScrollList ScrollList()
    {
        var go = new GameObject("list");
        go.AddComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 200f, 300f);
        go.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
        var template = new GameObject("item");
        template.AddComponent<UIWidget>().SetDimensions(200, 100);
        template.transform.parent = go.transform;
        UIScrollList list = go.AddComponent<UIScrollList>();
        go.AddComponent<GUIScrollList>();
        return list;
    }

    [Fact]
    public void LuaFillsAScrollListAndScrollingToTheEndShowsTheLastItems()
    {
        using (var lua = new LuaStart())
        {
            GUIScrollList.Register(lua.L);
            UIScrollList list = ScrollList();
            SetGlobal(lua, "list", list);

            Assert.True(wLua.L.DoString(@"
                local shown = {}
                ScrollList_setUpdateFunc(list, function(go, i) shown[#shown + 1] = i go.name = 'item' .. i end)
                list.CellSize = 100
                ScrollList_setCount(list, 10)
                first = table.concat(shown, ' ') .. ' from ' .. ScrollList_getFirstIndex(list)
                shown = {}
                ScrollList_scrollToEnd(list)
                last = table.concat(shown, ' ') .. ' from ' .. ScrollList_getFirstIndex(list) .. ' ' .. ScrollList_getItem(list, 10).name
                coroutine.wrap(function() fromco = ScrollList_getFirstIndex(list) .. ' ' .. ScrollList_getItem(list, 10).name end)()
                local none = ScrollList_getItem(list, 1)
                gone = tostring(none == nil)
            "), lua.Log);

            Assert.Equal("1 2 3 4 from 1", lua.Global("first"));
            Assert.Equal("7 8 9 10 from 8 item10", lua.Global("last"));
            Assert.Equal("8 item10", lua.Global("fromco"));
            Assert.Equal("true", lua.Global("gone"));
            Transform last = list.getItem(9);
            Assert.True(last.gameObject.activeInHierarchy);
            Object.DestroyImmediate(list.gameObject);
        }
    }

    [Fact]
    public void ShrinkingTheCountAtTheEndBringsTheViewBackAndHidesTheSpareItems()
    {
        using (var lua = new LuaStart())
        {
            GUIScrollList.Register(lua.L);
            UIScrollList list = ScrollList();
            list.segment = 2;
            SetGlobal(lua, "list", list);

            Assert.True(wLua.L.DoString(@"
                local shown = {}
                ScrollList_setUpdateFunc(list, function(go, i) shown[#shown + 1] = i end)
                list.CellSize = 100
                ScrollList_setCount(list, 20)
                ScrollList_scrollToEnd(list)
                shown = {}
                ScrollList_setCount(list, 3)
                result = table.concat(shown, ' ') .. ' from ' .. ScrollList_getFirstIndex(list)
            "), lua.Log);

            Assert.Equal("1 2 3 from 1", lua.Global("result"));
            Assert.Null(list.getItem(3));
            Assert.Equal(new Vector3(50f, 100f, 0f), list.getItem(1).localPosition);
            Object.DestroyImmediate(list.gameObject);
        }
    }
}
