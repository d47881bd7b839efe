-- the game's sign-in and game data, as its Lua drives the session each frame
-- (GetProtoStream: the stream of a received protocol, as GameUtil gives it)
local session = ECGameSession.Instance()
accepted_version = 7

function OnChallengeCheckVersion(version, res_version)
	challenge = version .. " " .. res_version:getString()
	return version == accepted_version
end

function OnDisConnect(why)
	disconnected = why
end

function Login(host, port, account, password)
	signed_in, echoed, disconnected = nil, nil, nil
	session:ConnectToServer(host, port, account, password, nil)
end

function SendText(text)
	local data = Octets.Octets()
	data:setString(text)
	local stream = OctetsStream.OctetsStream()
	stream:marshal_Octets(data)
	session:SendLuaProtocol(34, stream)
end

function Pump(dt)
	session:Tick(dt)
	local list = session:GetProtocols()
	for i = 1, #list, 2 do
		local type, stream = list[i], GetProtoStream(list[i + 1])
		if type == 1 then
			session:OnPrtc_Challenge(stream)
		elseif type == 2 then
			session:OnPrtc_KeyExchange(stream)
			signed_in = "yes"
		elseif type == 34 then
			echoed = stream:unmarshal_Octets():getString()
		end
	end
end

function Close()
	session:Close()
end
