-- Config tables by id: rows of string cells, read from Config/<name>.lua or Res/Tables/<name>.csv.
StaticDataMgr = {}

-- 18 is the weapon table (its columns: ID, ServerIndex, Name, BulletRelativeMuzzlePos,
-- BulletBaseSpeed, fireRate, fishnetSize, BombSize, ...)
local names = { [18] = "WeaponInfo" }
-- the column a table's rows are found by: the weapon table by the server's weapon type
local keyColumns = { WeaponInfo = 2 }
local tables = {}
local keys = {}

local function tableName(id)
    if names[id] then return names[id] end
    local types = MileZa and MileZa.StaticDataType
    if types and id == types.LuaTableConfigFish then return "ConfigFish" end
end

-- rows 1 and 2 of a csv are its header rows
local function readCsv(text)
    local rows, n = {}, 0
    for line in string.gmatch(text, "[^\r\n]+") do
        n = n + 1
        if n > 2 then
            local row = {}
            for cell in string.gmatch(line .. ",", "([^,]*),") do row[#row + 1] = cell end
            rows[#rows + 1] = row
        end
    end
    return rows
end

function StaticDataMgr.GetTable(id)
    if tables[id] then return tables[id] end
    local name = tableName(id)
    if not name then error("no config table " .. tostring(id)) end
    local ok, rows = pcall(require, "Config." .. name)
    if not ok then
        local asset = UnityEngine.Resources.Load("Res/Tables/" .. name)
        if asset == nil then error("no config table " .. name) end
        rows = readCsv(asset.text)
    end
    tables[id] = rows
    keys[id] = keyColumns[name] or 1
    return rows
end

-- the cell (a string) of column col in the row whose key column holds key
function StaticDataMgr.GetValue(id, key, col)
    for _, row in ipairs(StaticDataMgr.GetTable(id)) do
        if row[keys[id]] == tostring(key) then return row[col] end
    end
end

-- the number in column ret of the row where column c1 is v1 and column c2 is v2
function StaticDataMgr.GetDataValue(id, c1, v1, c2, v2, ret)
    for _, row in ipairs(StaticDataMgr.GetTable(id)) do
        if row[c1] == tostring(v1) and row[c2] == tostring(v2) then
            return math.tointeger(tonumber(row[ret])) or tonumber(row[ret])
        end
    end
    -- a fish and path pair that the table does not list moves along its path once
    return 0
end
