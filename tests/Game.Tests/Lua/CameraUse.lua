-- hero and lens handed in from C#: the camera follows the hero; the game keeps it 6 away or more
MainCamera.host = hero
MainCamera.s_controledCamera = lens
zooms = {}
function OnCameraZoom(zoomin, distance)
	zooms[#zooms + 1] = string.format("%s %.2f", tostring(zoomin), distance)
	return distance >= 6
end
