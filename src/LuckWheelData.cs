/// <summary>
/// Luck wheel row: no column of it is read.
/// </summary>
public class LuckWheelData : GameData
{
    public override GameData GetDataType()
    {
        return new LuckWheelData();
    }
}
