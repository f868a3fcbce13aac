// Reply of logic.lingqiRapeHandler.getPiecesInfo.
public class SpriteSkillIndianaData
{
	public SpriteSkillIndianaData ()
	{
	}
}
