// The namespace of the game's in-house native Lua wrapper, which the native runtime and profiler import
namespace wLuaAPI
{
}
