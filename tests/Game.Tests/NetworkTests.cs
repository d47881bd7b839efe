using LuaInterface;
using Xunit;

public class NetworkTests
{
    [Fact]
    public void LuaMarshalsAndUnmarshalsOctetsStreams()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("require 'OctetsUse'"), lua.Log);

            Assert.Equal("1 1 2 2 4 4 5 5", lua.Global("uint_sizes"));
            Assert.Equal("1 1 1 2 2 2 2 4 4 4 4 5 5", lua.Global("sint_sizes"));
            Assert.Equal("0 127 128 16383 16384 536870911 536870912 4294967295"
                + " 0 63 -63 64 -64 8191 -8191 8192 -8192 268435455 -268435455 268435456 -2147483648"
                + " 255 -2 true -1234 65535 -123456789 4000000000 1.5 -2.25 名字 name 宽 w true",
                lua.Global("values"));
        }
    }
}
