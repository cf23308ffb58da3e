-- Messages the fishing room posts to Lua (AppMessageLooper): sounds and room panels.
Fish3DMsg = {}

-- id is a soundEffectType value
function Fish3DMsg.PlayFishSound(id)
    soundManager.Instance:playNormalSound(id)
end

function Fish3DMsg.PlayFireSound(weaponType)
    soundManager.Instance:playFireSound(weaponType)
end

function Fish3DMsg.PlayHitSound(bullet)
    soundManager.Instance:playCollisionSound()
end

-- the room's music goes on by itself; false stops it
function Fish3DMsg.SetBgMusicStat(on)
    if not on then soundManager.Instance:BGMusicStop() end
end

function Fish3DMsg.OpenPanel(name, arg)
    if name == "PanelTideFishComing" then
        TideFishComingUI.Instance:ShowDlg(arg)
    end
end

-- the reward dialog of a bomb is shown for the player's own seat
function Fish3DMsg.ShowBombReward(weaponType, deskIndex, isSuperWeapon, isVolcano)
    if deskIndex ~= gameInfo.getInstance().UserGameInfo.DeskIndex then return end
    if isVolcano then
        BombRewardUI_Volcano.Instance:ShowDlg()
    else
        BombRewardUI.Instance:ShowDlg()
    end
end
