-- Access to C# classes registered by the bindings (LuaState's createcstable):
-- cls is the class table of C functions, mt the userdata metatable of the class.

-- obj.Prop calls cls.get_Prop(obj); obj:Method() finds cls.Method
function cs_index(cls, mt)
	return function(obj, key)
		local getter = cls["get_" .. key]
		if getter then
			return getter(obj)
		end
		return cls[key]
	end
end

-- obj.Prop = v calls cls.set_Prop(obj, v)
function cs_newindex(cls, mt)
	return function(obj, key, value)
		local setter = cls["set_" .. key]
		if not setter then
			error(string.format("%s has no settable member %s", tostring(mt.name), tostring(key)), 2)
		end
		setter(obj, value)
	end
end

-- Class.StaticProp, Class.StaticMethod() and the constructor Class.Class()
function csmt_index(cls, mt)
	return function(t, key)
		local getter = cls["get_" .. key]
		if getter then
			return getter()
		end
		return cls[key]
	end
end

-- Class.StaticProp = v calls cls.set_StaticProp(v)
function csmt_newindex(cls, mt)
	return function(t, key, value)
		local setter = cls["set_" .. key]
		if not setter then
			error(string.format("%s has no settable static member %s", tostring(mt.name), tostring(key)), 2)
		end
		setter(value)
	end
end
