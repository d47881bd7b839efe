using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class InputTests
{
    const float Frame = 1f / 30f;

    [Fact]
    public void Touch3ReadsTheHostsTouchesThroughInput2()
    {
        Player.ReadInput(new StringReader(
            "0.02 touch began 1 100 200\n" +
            "0.02 mouse down 0\n" +
            "0.02 key down Home\n" +
            "0.05 touch moved 1 130 240  # the second frame\n" +
            "0.12 touch ended 1 130 240\n" +
            "0.12 mouse up 0\n"));
        var frames = new List<string>();
        for (int frame = 0; frame < 5; ++frame)
        {
            Player.Frame(Frame);
            string seen = (Input2.GetMouseButton(0) ? "mouse" : "-") + (Input2.GetKeyDown(KeyCode.Home) ? " home" : "");
            for (int i = 0; i < Input2.touchCount; ++i)
            {
                var touch = new Touch3 { touch2 = new Touch2 { touch = Input.GetTouch(i) } };
                seen += string.Format(" {0} {1} {2},{3} {4},{5}", touch.fingerId, touch.phase,
                    touch.position.x, touch.position.y, touch.deltaPosition.x, touch.deltaPosition.y);
            }
            frames.Add(seen);
        }
        Assert.Equal(new[]
        {
            "mouse home 1 Began 100,200 0,0",
            "mouse 1 Moved 130,240 30,40",
            "mouse 1 Stationary 130,240 0,0",
            "- 1 Ended 130,240 0,0",
            "-",
        }, frames);
    }

    [Fact]
    public void BackKeyTellsLuaWhetherItIsDownOrUp()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("keys = '' function OnReturnFunction(down) keys = keys .. tostring(down) .. ' ' end"));
            var tips = new GameObject("quit tips").AddComponent<ShowQuitTips>();
            Player.ReadInput(new StringReader("0.02 key down Escape\n0.05 key up Escape\n"));
            for (int frame = 0; frame < 3; ++frame)
                Player.Frame(Frame);
            Assert.Equal("true false ", lua.Global("keys"));
            Object.DestroyImmediate(tips.gameObject);
        }
    }
}
