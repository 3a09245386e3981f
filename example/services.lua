-- Sound and background work from Lua. The download needs a web server at WEB_URL serving a.txt,
-- e.g. `python3 -m http.server 8700` in a folder that has one, with WEB_URL=http://localhost:8700/.
function Main()
	soundMgr:Init("Sound", 0.6, 0.8)
	soundMgr:PlayMusic("bgm")
	soundMgr:PlaySound("click")
	print("SoundManager: music bgm and sound click started")
	soundMgr:Pause(0)
	soundMgr:Begin()
	print("SoundManager: music paused and resumed")

	local url = os.getenv("WEB_URL")
	if url then
		local ev = ThreadEvent.New()
		ev.Key = "UpdateDownload"
		ev.evParams = { url .. "a.txt", os.tmpname() }
		threadMgr:AddEvent(ev, function(data)
			print("ThreadManager: " .. data.evName .. " -> " .. tostring(data.evParam))
		end)
	end

	local im = InvokeManager.Get(gameObject)
	local ticks = 0
	im:InvokeRepeatingMethod(function()
		ticks = ticks + 1
		print("InvokeManager: repeating tick " .. ticks)
		if ticks == 3 then im:CancelInvokeRepeatingMethod() end
	end, 0.5, 0.5)
end
