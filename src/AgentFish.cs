/// <summary>Fish type thresholds: types from BOSS_FISH_BASE upward are bosses.</summary>
public enum AgentFish
{
    BOSS_FISH_BASE = 30,
}
