-- The game's globals that EntryPoint and the C# side call: the sign-in settings, the first UI,
-- the session to the game server, and the frame functions. Each stage is printed to the log.
local session = ECGameSession.Instance()
local settings = {}
local status		-- the first UI's label
local state = "connecting"
local seconds = 0	-- since StartGame, counted by a timer
local ticked = false

-- The first UI's line: the session's state and the seconds since the start
local function ShowStatus()
	status.text = string.format("%s %s:%d (%d s)", state, settings.ip, settings.port, seconds)
end

-- EntryPoint, before StartGame: the developer sign-in (its inspector fields)
function SetUserName(name, password, ip, port)
	settings.user, settings.password, settings.ip, settings.port = name, password, ip, port
	print(string.format("SetUserName: %s at %s:%d", tostring(name), tostring(ip), port))
end

function SetCreateConsole(create)
	settings.console = create
	print("SetCreateConsole: " .. tostring(create))
end

-- The game data protocols handed whole to ProcessGameDataSend: none before a game adds them
function GetGameDataSendFilter()
	print("GetGameDataSendFilter")
	return {}
end

-- The resource paths kept loaded when the others are released
function GetDontReleaseResPath()
	print("GetDontReleaseResPath")
	return {}
end

-- The start: the first UI under the UI root, in place of the update background, and the
-- session to the configured game server; a timer counts the seconds on the UI.
function StartGame()
	print("StartGame")
	GameUtil.DestroyGameUpdateBackgroundDialog()
	local panel = GameObject.GameObject("panel_start")
	panel.transform.parent = GUIRoot.GetUIRootObj().transform
	panel:AddComponent("UIPanel")
	local line = GameObject.GameObject("status")
	line.transform.parent = panel.transform
	status = line:AddComponent("UILabel")
	ShowStatus()

	GameUtil.AddGlobalTimer(1, false, function()
		seconds = seconds + 1
		ShowStatus()
	end)

	print(string.format("StartGame: connecting to %s:%d as %s", settings.ip, settings.port, settings.user))
	session:ConnectToServer(settings.ip, settings.port, settings.user, settings.password, nil)
end

-- Each frame: the session's events, then the protocols it received
function TickGame(dt)
	if not ticked then
		ticked = true
		print("TickGame: first frame")
	end
	session:Tick(dt)
	local list = session:GetProtocols()
	for i = 1, #list, 2 do
		local type, data = list[i], list[i + 1]
		if type == 1 then		-- Challenge
			session:OnPrtc_Challenge(GameUtil.GetProtoStream(data))
		elseif type == 2 then	-- KeyExchange: signed in
			session:OnPrtc_KeyExchange(GameUtil.GetProtoStream(data))
			state = "signed in as " .. settings.user .. " at"
			ShowStatus()
			print("TickGame: " .. state .. " " .. settings.ip .. ":" .. settings.port)
		elseif type == 34 then	-- game data
			GameUtil.OnPrtc_GameDataSend(data)
		end
	end
end

function LateTickGame(dt)
end

function OnApplicationPause(paused)
	print("OnApplicationPause: " .. tostring(paused))
end

-- The server's Challenge: its version and resource version; true goes on signing in
function OnChallengeCheckVersion(version, res_version)
	print(string.format("OnChallengeCheckVersion: %d %s", version, res_version:getString()))
	return true
end

function OnDisConnect(why)
	state = "disconnected (" .. tostring(why) .. ") from"
	ShowStatus()
	print("OnDisConnect: " .. tostring(why))
end

-- The back key, pressed (true) and released (false)
function OnReturnFunction(down)
	print("OnReturnFunction: " .. tostring(down))
end

-- A game data protocol, its reader after the protocol number
function ProcessGameDataSend(protocol, reader, time)
	print("ProcessGameDataSend: " .. protocol)
end

-- The main camera asks before zooming: true lets it zoom
function OnCameraZoom(zoomin, distance)
	return true
end

function OnMainCameraEndOp(move, yaw, pitch)
end
