using LuaInterface;
using UnityEngine;
using Xunit;

public class ChatTests
{
    [Fact]
    public void ChatHtmlSetFromLuaShowsItsPlainTextOnTheLabel()
    {
        using (var lua = new LuaStart())
        {
            ECChatEntry.Init();
            Assert.True(wLua.L.DoString(@"
                chat = GameObject.GameObject('chat')
                local html = chat:AddComponent('NGUIHTML')
                html.maxLineWidth = 400
                html.html = '<font color=#ff0000>[World]</font> Tom: hi &amp; bye<br/>second <b>line</b>'
            "), lua.Log);
            Player.Frame(1f / 30f);
            GameObject chat = GameObject.Find("chat");
            UILabel label = chat.transform.GetChild(0).GetComponent<UILabel>();
            Assert.Equal("[World] Tom: hi & bye\nsecond line", label.text);
            Object.DestroyImmediate(chat);
        }
    }
}
