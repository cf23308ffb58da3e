-- Fish config: id, fish type, path id, loop type (hoMove.LoopType: 0 once, 1 loop).
-- The plain fish (types 3-10, and the guide's 11) walk each room path (ids 4-40, fishManager reads normalPaths[pathId - 4]) once.
local rows = {
    { "1", "1", "1", "0" },
}
for fishType = 3, 11 do
    for pathId = 4, 40 do
        rows[#rows + 1] = { tostring(#rows + 1), tostring(fishType), tostring(pathId), "0" }
    end
end
return rows
