-- Where a Lua function was defined, for error messages of C# callbacks (LuaState.GetFunctionInfo)
function FormatFunctionInfo(f)
	local info = debug.getinfo(f, "S")
	return string.format("%s:%d", info.short_src, info.linedefined)
end
