using LuaInterface;

// The game's one Lua state, null until EntryPoint creates it
public static class wLua
{
    public static LuaState L;
}
