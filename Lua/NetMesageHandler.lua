-- Lua handlers of server messages, by message name.
NetMesageHandler = {}

function NetMesageHandler.HasHanlder(name)
    return type(NetMesageHandler[name]) == "function"
end
