-- The game's Lua side for the example: a loading screen driven from Lua and a delayed call.
function Main()
	local lp = LoadProgress.Instance
	lp:Open(true, 0)
	lp:ShowMessage(LoadProgress.CreatePanelMsg)
	print("LoadProgress opened: " .. lp.CreatePanelMsg)
	lp:ShowProgress("loading", 0.5)
	print("LoadProgress updated to 50%")

	local im = InvokeManager.Get(gameObject)
	im:InvokeMethod(function()
		print("InvokeManager call fired after its delay of 1 s")
		lp:Close()
		print("LoadProgress closed")
	end, 1)
end
