-- The room's Lua side that the C# room calls through fishContext: fish3DData (score, shots, hits, locks,
-- bombs, sent to the server through NetMgr's GFSocket) and fish3DPanelGame (the room panel: coin display,
-- icon positions, fish events). gameScene.Start calls Fish3D.OnRoomOpen when the room opens.
Fish3D = {}
Fish3DData = {}
Fish3DPanelGame = {}

-- the lowest stake of the room; the stake list of gameScene.addGun starts there
local MIN_GUN_VALUE = 5

local room = {}   -- scene (gameScene), bullets (bulletManager), net (NetMgr) of the open room

local function userGame() return gameInfo.getInstance().UserGameInfo end

-- The room opens: the tables go into fishContext, and the bullet manager learns the seats' muzzles,
-- lock bars, the own seat, its stake and each seat's weapon (the own seat's; another seat's type is
-- set by setBattery when a player sits down there).
function Fish3D.OnRoomOpen(scene, bullets, net)
    room.scene, room.bullets, room.net = scene, bullets, net
    local ctx = fishContext.getInstace()
    ctx.fish3DData = Fish3DData
    ctx.fish3DPanelGame = Fish3DPanelGame
    local ugi = userGame()
    bullets.OwnDeskIndex = ugi.DeskIndex
    bullets.CurrentGunValue = ugi.GunValue
    bullets.CurrentMinGunValue = MIN_GUN_VALUE
    for i = 0, 3 do
        local area = scene.areas[i]
        local muzzle = area and area.area and area.area.transform:Find("muzzle")
        if muzzle then
            bullets:SetMuzzleTran(i, muzzle)
            local bar = muzzle:Find("lockBar")
            if bar then bullets:SetLockBar(i, bar.gameObject:GetComponent("lockBarObject")) end
        end
        local own = i == ugi.DeskIndex
        bullets:SetWeaponInfo(string.format('{"seatNo":%d,"type":%d,"level":%d,"modeIdx":0,"liziWeaponRate":0}',
            i, own and ugi.WeaponType or 0, own and ugi.WeaponLevel or 1))
    end
    -- a finger held on the sea turns the barrel after it and fires at the gun's rate (a tap is the
    -- view's clickBackCollider)
    local sea = UIEventListener.Get(scene.transform.parent:Find("Camera/backCollider").gameObject)
    sea.onPress = function(go, down) if down then bullets:pressBackCollider() else bullets:releaseBackCollider() end end
    sea.onDrag = function(go, delta) bullets:dragBackCollider(go, delta) end
end

-- The tutorial opens (GuideScene.Start): its fish die on the C# side, which asks the room panel
-- where the coins fly; no shot or hit goes to the server.
function Fish3D.OnGuideOpen(scene)
    room.scene, room.bullets = scene, nil
    local ctx = fishContext.getInstace()
    ctx.fish3DData = nil
    ctx.fish3DPanelGame = Fish3DPanelGame
end

-- ---- fish3DData -------------------------------------------------------------------------------

function Fish3DData:GetScore()
    return room.scene.currentDisplayCoinCount
end

-- an integer (the C# side unboxes an Int32)
function Fish3DData:GetMinGunValue()
    return math.tointeger(MIN_GUN_VALUE)
end

-- json is {"v": the bullets}, as MileZa.Net.LitJsonMapper wrote it
function Fish3DData:SendShootFish(gunValue, json, isLock)
    local balls = MileZa.Net.LitJsonMapper.ToObj(json):get_Item("v")
    room.net:SendShootFish(gunValue, balls, isLock)
end

-- flag 0 locks fishId, 1 lets it go
function Fish3DData:SendLockFish(tableId, desk, fishId, flag)
    room.net:SendLockFish(tableId, desk, fishId, flag)
end

function Fish3DData:SendHitFish(bulletId, fishId, bombIds)
    room.net:SendFishDeadMsg(bulletId, fishId, bombIds)
end

-- a torpedo item was launched: the server takes the item and pays its coins (BombGetCoin)
function Fish3DData:UseBomb(itemId, angle, val, val1)
    room.net:SendGetBombCoin(itemId, "")
end

-- ---- fish3DPanelGame --------------------------------------------------------------------------

function Fish3DPanelGame:CheckScoreFire()
    return Fish3DData:GetScore() >= userGame().GunValue
end

-- kind is a Global.emUIIcon value (0 turntable, 1 a seat, 2 a prop slot, 3 the bomb button); n its index
function Fish3DPanelGame:GetUIIconPos(kind, n)
    return room.scene:GetUIIconPos(kind, n or -1)
end

function Fish3DPanelGame:GetAreaCoinObj(deskIndex)
    return room.scene:GetAreaCoinObj(deskIndex)
end

-- a coin reached the own seat: the display counts up to the stored coins
function Fish3DPanelGame:OnCoinTweenEnd()
    room.scene.IsAddCoinAnimationPlay = true
end

-- delta (negative) is the cost of the shot about to leave; it comes off the display at once
function Fish3DPanelGame:OnFirePre(delta)
    local scene = room.scene
    scene.DisplayCoin = scene.currentDisplayCoinCount + delta
    gameInfo.getInstance().UserSelf.CoinCount = scene.currentDisplayCoinCount
    scene.mArea.coinCount.text = tostring(scene.currentDisplayCoinCount)
end

-- a fish the own seat had locked is gone (dead, or out of the screen): the lock is let go
local function dropLock(fish)
    if room.bullets == nil then return end   -- the tutorial's locks stay on its own side
    local desk = userGame().DeskIndex
    if room.bullets:GetLockFishId(desk) == fish.Id then
        Fish3DData:SendLockFish(userGame().TableId, desk, fish.Id, 1)
    end
end

function Fish3DPanelGame:OnFishDie(fish) dropLock(fish) end
function Fish3DPanelGame:OnFishLose(fish) dropLock(fish) end

function Fish3DPanelGame:PlayTideTip()
    Fish3DMsg.OpenPanel("PanelTideFishComing", -1)
end

function Fish3DPanelGame:PlayTurnTableTween()
    room.scene:PlayTurnTableTween()
end

function Fish3DPanelGame:UpdatePropAmount(prop)
    room.scene:updatePropAmount(prop)
end
