-- The entry script: LuaManager runs this file, then calls Main().
require "StaticDataMgr"
require "UIPanelManager"
require "SoundManager"
require "Fish3DMsg"
require "NetMesageHandler"
require "OpenInstall"

function Main()
    print("lua main start")
end
