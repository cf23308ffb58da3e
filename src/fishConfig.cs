/// <summary>Fish config kinds: the tide bosses, kept apart from the item queues.</summary>
public class fishConfig
{
    public enum FishType
    {
        FishType_Boss_Conch = 30,
        FishType_Boss_LongGui = 31,
        FishType_Boss_Fan = 32,
        FishType_LongGui2 = 34,
    }
}
