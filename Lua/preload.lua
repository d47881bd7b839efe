-- preload: EntryPoint requires this module once every binding and the GameUtil library are
-- registered, then calls the function it returns once a frame until that returns true.
-- Each call loads one of the game's start scripts.
local scripts = { "FormatFunctionInfo", "Game" }
local loaded = 0

print("preload: " .. #scripts .. " scripts to load")

return function()
	if loaded == #scripts then
		print("preload: done")
		return true
	end
	loaded = loaded + 1
	require(scripts[loaded])
	print("preload: loaded " .. scripts[loaded])
	return false
end
