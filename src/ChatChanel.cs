/// <summary>
/// Integer codes 1 to 4 for chat channels, held as constants; the class has no state.
/// </summary>
public class ChatChanel
{
    public const int SYSTEM_CHANEL = 1;
    public const int WORD_CHANEL = 2;
    public const int FACTION_CHANEL = 3;
    public const int MY_CHANEL = 4;
    
    public ChatChanel()
    {
    }
}
