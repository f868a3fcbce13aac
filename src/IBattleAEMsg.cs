/// <summary>
/// Receiver of BattleAEUtil's messages; no member of it is called in src.
/// </summary>
public interface IBattleAEMsg
{
}
