/// <summary>
/// Status of a duplicate map node (NodeMapData.status).
/// </summary>
public class MapNodeStatus
{
    // Cleared node (0 locked and 1 open are not named in src).
    public const int FINISH = 2;
}
