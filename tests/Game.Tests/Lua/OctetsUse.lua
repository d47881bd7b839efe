-- Octets and OctetsStream as the game's Lua marshals its protocols
local function size(stream)
	return #Octets.getBytes(stream)
end

-- compact uints on both sides of each size step, with the bytes each takes
local uints = { 0, 0x7f, 0x80, 0x3fff, 0x4000, 0x1fffffff, 0x20000000, 0xffffffff }
local sizes = {}
for _, v in ipairs(uints) do
	local one = OctetsStream.OctetsStream()
	one:compact_uint32(v)
	table.insert(sizes, size(one))
end
uint_sizes = table.concat(sizes, " ")

local sints = { 0, 63, -63, 64, -64, 0x1fff, -0x1fff, 0x2000, -0x2000, 0x0fffffff, -0x0fffffff, 0x10000000, -2147483648 }
sizes = {}
for _, v in ipairs(sints) do
	local one = OctetsStream.OctetsStream()
	one:compact_sint32(v)
	table.insert(sizes, size(one))
end
sint_sizes = table.concat(sizes, " ")

local out = OctetsStream.OctetsStream()
for _, v in ipairs(uints) do out:compact_uint32(v) end
for _, v in ipairs(sints) do out:compact_sint32(v) end
out:marshal_byte(255)
out:marshal_sbyte(-2)
out:marshal_boolean(true)
out:marshal_short(-1234)
out:marshal_ushort(65535)
out:marshal_int(-123456789)
out:marshal_uint(4000000000)
out:marshal_float(1.5)
out:marshal_double(-2.25)
local name = Octets.Octets()
name:setString("名字 name")
out:marshal_Octets(name)
local wide = Octets.Octets()
wide:setStringUnicode("宽 w")
out:marshal_Octets(wide)
out:marshal_ulong("\1\2\3\4\5\6\7\200")

-- read back from a copy of the bytes, as a protocol's payload arrives
local back = OctetsStream.OctetsStream2(Octets.fromString(Octets.getBytes(out)))
local read = {}
for _ in ipairs(uints) do table.insert(read, string.format("%.0f", back:uncompact_uint32())) end
for _ in ipairs(sints) do table.insert(read, back:uncompact_sint32()) end
table.insert(read, back:unmarshal_byte())
table.insert(read, back:unmarshal_sbyte())
table.insert(read, tostring(back:unmarshal_boolean()))
table.insert(read, back:unmarshal_short())
table.insert(read, back:unmarshal_ushort())
table.insert(read, back:unmarshal_int())
table.insert(read, string.format("%.0f", back:unmarshal_uint()))
table.insert(read, back:unmarshal_float())
table.insert(read, back:unmarshal_double())
table.insert(read, back:unmarshal_Octets():getString())
table.insert(read, back:unmarshal_Octets():getStringUnicode())
table.insert(read, tostring(back:unmarshal_ulong() == "\1\2\3\4\5\6\7\200"))
values = table.concat(read, " ")
