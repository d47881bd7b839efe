-- Vector3 (and Vector4) as Lua values; C# reads them back by their __wlua_sp_type (Funcs.GetObj)
Vector3 = { __wlua_sp_type = "Vector3" }
Vector3.__index = Vector3

function Vector3.new(x, y, z)
	return setmetatable({ x = x or 0, y = y or 0, z = z or 0 }, Vector3)
end

Vector4 = { __wlua_sp_type = "Vector4" }
Vector4.__index = Vector4

function Vector4.new(x, y, z, w)
	return setmetatable({ x = x or 0, y = y or 0, z = z or 0, w = w or 0 }, Vector4)
end

-- LuaStatic.WriteVector3ToLua, WriteVector4ToLua
_Vector3Ctor_ = Vector3.new
_Vector4Ctor_ = Vector4.new

return Vector3
