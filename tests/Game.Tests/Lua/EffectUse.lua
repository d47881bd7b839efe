-- a line along two Bezier curves, repainted at the frame's end
local go = GameObject.GameObject("path line")
line = go:AddComponent("LineMesh")
line.m_widthModifier = 2
line:SetBezierPointList({
	Vector3.new(0, 0, 0), Vector3.new(1, 0, 0), Vector3.new(2, 0, 0),
	Vector3.new(3, 0, 0), Vector3.new(4, 0, 0), Vector3.new(5, 0, 0),
	Vector3.new(6, 0, 0),
})
for _, point in ipairs(line.curvePoints) do
	point.divideCount = 2
	point.width = 0.5
end

-- an effect from the cache, kept 100 ms, played where the script puts it
local man = FxCacheMan.Instance
fx = man:RequestFx("fx/hit", 100)
fx.gameObject.position = Vector3.new(1, 2, 3)

function FxState(f)
	return tostring(f:IsPlaying()) .. " " .. tostring(f.gameObject.activeSelf)
end
