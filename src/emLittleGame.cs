/// <summary>
/// The little games a prop can start; the value is the prop id the server sends.
/// </summary>
public enum emLittleGame
{
    em_LittleGame_GoBroke = 1,  //破产补助
    em_LittleGame_ICE = 2,      //冰冻
}
