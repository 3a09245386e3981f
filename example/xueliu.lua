-- A short XueLiu round for one seat, shown under Main's transform: deal, exchange three, play to
-- the pool, a meld, a win.
local function show(what, h) print(string.format("%-10s count %d", what, h.count)) end

function Main()
	local h = XLMahJong.Game.XueLiuMahJongHandler.New(transform)
	h:SetValues(string.char(0x01, 0x05, 0x05, 0x12, 0x13, 0x14, 0x21, 0x22, 0x29, 0x29, 0x29, 0x03, 0x07))
	show("deal", h)
	h:HuanPaiSelect(0x01, 0x03, 0x07)
	local sel = h:GetSelectHuanPai()
	print("exchange: selected " .. string.format("%d %d %d", sel:byte(1, 3)) .. ", one suit: " .. tostring(h:CompareHuanPaiValues(sel:byte(1), sel:byte(3))))
	h:RemoveSelectedHuanPai()
	h:HuanPaiSetValue(string.char(0x15, 0x16, 0x17))
	h:RevertHuanPai(string.char(0x15, 0x16, 0x17))
	show("exchanged", h)
	h:AddHandleValue(0x25)
	h:OutCard(0x25)
	h:SetPoolLast(0x25)
	print("played 37 to the pool; out card hidden: " .. h:HideOutCard())
	h:SetPeng(0x05, 1)
	h:RemoveHandleValue(0x05, 0x05)
	show("peng 5", h)
	h:NewAddTingPais(0x21, 2)
	local pos = h:SetHuCard(0x21)
	print(string.format("win on 33 shown at (%d, %d)", pos.x, pos.y))
	print("pig hand: " .. tostring(h:UserHasZhu()))
end
