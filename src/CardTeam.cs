/// <summary>
/// Empty class with only a default constructor; it holds no data and has no behaviour.
/// </summary>
public class CardTeam
{
    public CardTeam()
    {
    }
}
