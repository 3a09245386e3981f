-- A network session against the stand-in game server (stubs/GameServer), whose port is in
-- GAME_SERVER_PORT (default 8600) on this machine.
Net = {}

function Net.OnConnected(client)
	print("OnConnected: isConnecting = " .. tostring(client.isConnecting))
	local db = qualaRix.Data.DataBase.New()
	db.mainID = 100
	db.subID = 2
	db:WriteInt(42)
	db:WriteString("你好, table 7", 20)
	client:SendData(db)
end

function Net.OnReceived(db, client)
	print(string.format("OnReceived: mainID %d subID %d, int %d, string %s", db.mainID, db.subID, db:ReadInt(), db:ReadString(20)))
	-- Half a second later (the net-test packet is answered meanwhile), 9/9 asks the server to
	-- close the connection.
	InvokeManager.Get(gameObject):InvokeAction(function() client:SendEmptyData(9, 9) end, 0.5)
end

function Net.OnLost(client)
	print("OnLost: isConnecting = " .. tostring(client.isConnecting))
end

function Net.OnFailed(client) print("OnFailed") end
function Net.OnConnectFailed(client) print("OnConnectFailed") end
function Net.OnDisconnect(client) print("OnDisconnect") end

function Main()
	local client = qualaRix.Net.ClientNetWork.Init("Net"):Create()
	client:Connect("127.0.0.1", tonumber(os.getenv("GAME_SERVER_PORT") or "8600"))
end
