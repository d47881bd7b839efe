// The namespace LuaInterface.LuaWrap that LuaUITable's using directive names; nothing of it is used.
namespace LuaInterface.LuaWrap
{
}
