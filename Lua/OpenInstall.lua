-- Install attribution: keeps what the OpenInstall SDK reported (its JSON fields).
OpenInstall = { data = {} }

function OpenInstall.OnGetInstallFinish(json)
    OpenInstall.json = json
    for k, v in string.gmatch(json or "", '"([%w_]+)"%s*:%s*"?([^",}]*)"?') do
        OpenInstall.data[k] = v
    end
end
