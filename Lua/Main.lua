-- The entry script: LuaManager runs this file, then Main(), which loads the modules that the C#
-- side calls by name.
function Main()
    require "StaticDataMgr"
    require "UIPanelManager"
    require "SoundManager"
    require "Fish3DMsg"
    require "NetMesageHandler"
    require "OpenInstall"
    require "fish/Fish3D"
end
