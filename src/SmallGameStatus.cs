/// <summary>
/// Status of the seal (ban) small game; values below FINISH mean the seal is not broken yet.
/// </summary>
public class SmallGameStatus
{
    public const int FINISH = 1;
}
