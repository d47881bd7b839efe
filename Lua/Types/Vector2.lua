-- Vector2 as a Lua value; C# reads it back by its __wlua_sp_type (Funcs.GetObj)
Vector2 = { __wlua_sp_type = "Vector2" }
Vector2.__index = Vector2

function Vector2.new(x, y)
	return setmetatable({ x = x or 0, y = y or 0 }, Vector2)
end

-- LuaStatic.WriteVector2ToLua
_Vector2Ctor_ = Vector2.new

return Vector2
