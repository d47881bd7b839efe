-- arrow: a LinearMotor handed in from C#; it flies to a point and says once that it arrived
arrivals = 0
arrow:Fly(Vector3.new(0, 0, 0), Vector3.new(3, 0, 4), 6, 0.05, 0, function()
	arrivals = arrivals + 1
end)
