//洗点返回对象
public class SkillResultData
{
	/// <summary>
	/// Empty constructor; the four values are set afterwards through their properties and stay 0
	/// until then.
	/// </summary>
	public SkillResultData ()
	{
		
	}
	
	 /**
     * 特殊技能
     */
    public int specialSkill{ get; set; }

    /**
     * 战斗力
     */
    public int fightingPower{ get; set; }

    /**
     * 功法SYMBOL
     */
    public int symbol{ get; set; }

    /**
     * 洗点次数
     */
    public int count{ get; set; }
}
