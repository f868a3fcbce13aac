/*
 * Holds the player's learned sprite skills and equipped skill symbols. From the SQLite skill
 * tables it derives the full skill list, the props needed to activate unlearned skills, and a home
 * tip flag. SetSpriteSkill builds each learned skill by cloning its table entry and copying the
 * server exp, and ReplaceSpriteSkill keeps learned and equipped data in step. The activation prop
 * list is cached and rebuilt only while calculateActiveSkillProp is true; setting the flag back to
 * true forces a rebuild on the next call. learnedSkill and equipedSkill must be set before the
 * methods that read them.
 */
using System.Collections.Generic;

public class SpriteSkillNeedType
{
    public const int PropType = 1;
    public const int CardType = 2;
}

public class SpriteSkillDataManager
{
	private List<Skill> learnedSkill;
	private List<int> equipedSkill;

    public int protectTimeCount = 0;
    public int fusionSymbol = 1;
	public bool newActiveProp = false;
	public bool calculateActiveSkillProp = true;    //计算可激活精灵技能需要道具
	private List<PropData> activeSkillProp;
	
	public SpriteSkillDataManager()
	{
	}
	
	#region 获取单例
	private static SpriteSkillDataManager instance = null;
	public static SpriteSkillDataManager GetInstance()
	{
		if (instance == null)
		{
			instance = new SpriteSkillDataManager();
		}
		return instance;
	}
	#endregion
	
	#region 初始化精灵技能
	public void SetSpriteSkill(List<Skill> learnedSkillInfo)
	{
		if (learnedSkill == null)
		{
			learnedSkill = new List<Skill>();
		}
		
		// A null argument keeps the previous learned list; the list itself has already been
		// created.
		if (learnedSkillInfo == null)
		{
			return;
		}
		
		learnedSkill.Clear();
		for(int i=0; i<learnedSkillInfo.Count; i++)
		{
            // The server entry supplies only a symbol and exp. All other fields come from a clone
            // of the table skill, so the table object is not altered by the exp change.
            Skill skill = SQLiteDataManager.GetInstance().GetSkillById(learnedSkillInfo[i].symbol).Clone();
			skill.exp = learnedSkillInfo[i].exp;
			learnedSkill.Add(skill);
		}
	}
	
	public List<Skill> GetLearnedSpriteSkill()
	{
		return learnedSkill;
	}
	#endregion
	
	#region 已装备技能
	public void SetEquipedSpriteSkill(List<int> equipedSkillSymbol)
	{
		equipedSkill = equipedSkillSymbol;
		
		if (equipedSkill == null)
		{
			equipedSkill = new List<int>();	
		}
	}
	
	public List<int> GetEquipedSpriteSkill()
	{
		return equipedSkill;	
	}
	#endregion
	
	#region 存储游戏默认可学习的技能
	public List<Skill> GetAllSpriteSkill()
	{
        return GetCurrentSpriteSkill(learnedSkill);	
	}
	#endregion
	
	#region 技能
	/// <summary>
	/// Overwrites the learned skill holding oldSymbol in place, or appends a clone when none
	/// matches. Every equipped slot holding oldSymbol is switched to the new symbol.
	/// </summary>
	public void ReplaceSpriteSkill(int oldSymbol, Skill newSkill)
	{
        bool replaced = false;
		for(int i=0; i<learnedSkill.Count; i++)
		{
			if (learnedSkill[i].symbol == oldSymbol)
			{
				learnedSkill[i].SetSkillInfo(newSkill);
                replaced = true;
				break;
			}
		}

        if (!replaced)
        {
            learnedSkill.Add(newSkill.Clone());
        }
		for(int i=0; i<equipedSkill.Count; i++)
		{
            //equipedSkill有久的symbol，也有新创建的symbol
            if (equipedSkill[i] == oldSymbol)
            {
                equipedSkill[i] = newSkill.symbol;
			}
		}	
	}
	
	private List<Skill> GetCurrentSpriteSkill(List<Skill> learnedSkillList)
	{
		// Learned skills are matched to table skills by mark, not by symbol, and the table entry
		// is swapped for a clone of the learned one. Unlearned entries get level 0, which
		// CalculateSpriteSkillActive uses to find skills that are not yet active.
		List<Skill> skill = SQLiteDataManager.GetInstance().GetSpriteSkill();
		for(int i=0; i<skill.Count; i++)
		{
            bool learned = false;
            for (int j = 0; j < learnedSkillList.Count; j++)
            {
				if (skill[i].mark == learnedSkillList[j].mark)
				{
					skill[i] = learnedSkillList[j].Clone();
                    learned = true;
					break;
				}
			}

            if (!learned)
            {
				skill[i].level = 0;
			}
		}
		return skill;
	}
	#endregion

	#region 计算可激活精灵技能需要的道具
	/**
	 * 精灵技能可通过熟悉度和道具来激活，熟悉度的值来源于任务分享、
	 * 好友分享以及sns署名成功后分享，故只有当拥有某个精灵技能激活道具时
	 * 才进行道具的添加(表格中的needtype=2的，则不添加)
	 * */
	public List<PropData> GetActiveSkillProp()
	{
		if (activeSkillProp == null)
		{
			activeSkillProp = new List<PropData>();
			
		}
		
		if (calculateActiveSkillProp)
		{
			activeSkillProp.Clear();
			List<SpriteSkillData> skillData = SQLiteDataManager.GetInstance().GetSpriteSkillData();
			for (int i = 0; i < skillData.Count; i++)
			{
                // Skips card-type needs, empty needs, and skills already learned, compared by
                // mark.
                if (skillData[i].needtype == SpriteSkillNeedType.CardType || skillData[i].needs == null || string.Empty == skillData[i].needs || IsLearned(skillData[i].symbol))
                {
                    continue;
                }

				// needs holds symbol_count pairs separated by '|'. Example: "101_2|102_1" adds
				// props 101 x2 and 102 x1. The same prop from two skills appears as two separate
				// entries.
				string[] needs = skillData[i].needs.Split('|');
				for (int j = 0; j < needs.Length; j++)
				{
					string[] row = needs[j].Split('_');
					PropData prop = new PropData();
					prop.symbol = int.Parse(row[0]);
					prop.count = int.Parse(row[1]);
					activeSkillProp.Add(prop);
				}
			}
			calculateActiveSkillProp = false;
		}
		return activeSkillProp;
	}

    private bool IsLearned(int symbol)
    {
        Skill lhsSkill = SQLiteDataManager.GetInstance().GetSkillById(symbol);
        for (int i = 0; i < learnedSkill.Count; i++)
        {
            if (lhsSkill.mark == learnedSkill[i].mark)
            {
                return true;
            }
        }
        return false;
    }
	#endregion

    public bool CalculateSpriteSkillActive()
    {
        bool result = false;
        List<Skill> skills = GetAllSpriteSkill();
        for (int i = 0; i < skills.Count; i++)
        {
            // The tip flag is set when any level 0 skill passes GameUtils.CanActive, and cleared
            // otherwise.
            if (skills[i].level == 0 && GameUtils.CanActive(skills[i].symbol))
            {
                result = true;
            }
        }
        HomeTipsManager.GetInstance().SetHasNewMsgFlag(171, result);
        return result;
    }
}
