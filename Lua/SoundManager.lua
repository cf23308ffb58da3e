-- Plays sound clips handed over from C# through the game's sound manager.
SoundManager = {}

function SoundManager.PlaySound(clip)
    if clip == nil then return end
    soundManager.Instance:playkillFishSound(clip)
end
