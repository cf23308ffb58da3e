/// <summary>Fish that open a little game when caught; they are above the normal fish types (0-36).</summary>
public enum LittleGameFisheType
{
    littleGame_jinlongbao = 37,
    littleGame_dianman = 38,
}
