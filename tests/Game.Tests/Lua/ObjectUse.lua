-- hero: a script on a GameObject, handed in from C#
-- (the short name Object is System.Object's too, so UnityEngine.Object has no global)
local Object = require 'UnityEngine.Object'
copy = Object.Instantiate(hero)
local source = copy:GetComponent("AudioSource")
source:Play()
copy:SendMessage("Greet", "lua", SendMessageOptions.RequireReceiver)
result = table.concat({
	copy.name,
	tostring(copy:CompareTag("Player")),
	tostring(copy:CompareTag("Enemy")),
	tostring(source.volume),
	tostring(source.isPlaying),
}, " ")
