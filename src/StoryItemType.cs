/// <summary>
/// StoryItem.type. Types above PLAYER are NPCs; NPC_CTNTER is the NPC in the middle.
/// </summary>
public class StoryItemType
{
    public const int VOICE_OVER = 0;
    public const int PLAYER = 1;
    public const int NPC_CTNTER = 2;
}
