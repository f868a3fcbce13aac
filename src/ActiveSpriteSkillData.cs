// Reply of logic.lingqiSkillHandler.learnLingqiSkill and EquipLingqiSkill.
public class ActiveSpriteSkillData
{
	public ActiveSpriteSkillData ()
	{
	}
}
