-- Fish config: id, fish type, path id, loop type (hoMove.LoopType: 0 once, 1 loop).
return {
    { "1", "1", "1", "0" },
}
