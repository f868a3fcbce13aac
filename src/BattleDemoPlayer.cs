/// <summary>
/// Plain holder with no logic: every value is an auto-property, and the two array properties stay
/// null until assigned, so readers must check cards and lingqiSkill before iterating them.
/// </summary>
public class BattleDemoPlayer
{
    public BattleDemoPlayer()
    {
    }

    //pvp形式 
    public int pvpForm 
    {
        get;
        set;
    }

    //卡牌
    public int[] cards 
    {
        get;
        set;
    }

    //战斗背景
    public int battleBgMark 
    {
        get;
        set;
    }

    //灵气技能
    public int[] lingqiSkill 
    {
        get;
        set;
    }
    //等级
    public int level 
    {
        get;
        set;
    }
    //头像
    public int headImg 
    {
        get;
        set;
    }
    //昵称
    public string nickName 
    {
        get;
        set;
    }
}
