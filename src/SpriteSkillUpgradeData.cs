// Reply of logic.lingqiSkillHandler.AddLingqiSkillExp.
public class SpriteSkillUpgradeData
{
	public SpriteSkillUpgradeData ()
	{
	}
}
