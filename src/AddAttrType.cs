/// <summary>
/// AttrConfigData.addToType: whom a bonus goes to (1 the card itself; otherwise its sutras).
/// </summary>
public class AddAttrType
{
    public const int CardType = 1;
}
