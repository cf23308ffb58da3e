-- Keeps the Lua panels (LuaTableBehaviour tables) that are alive.
UIPanelManager = { panels = {} }

function UIPanelManager.AfterUIInit(panel)
    UIPanelManager.panels[panel] = true
end

function UIPanelManager.AfterUIDestroy(panel)
    UIPanelManager.panels[panel] = nil
end
