// 卡牌进阶中需要的对象

public class RequireItemType
{
	//所需卡牌
	public const string Card = "card";
	
	//所需英雄
	public const string Equipment = "equipment";
	
	//所需东西
	public const string Item = "item";
}

public class CardEvolution
{
	public CardEvolution ()
	{
	}
	
	// 玩家所拥有的法力值
	public int currentMp{ get; set; }
	
	// 进化后的卡
	public Card evolvedCard{ get; set; }
	
	// 需要物品的类型  card-所需卡牌、equipment-所需英雄、item-所需物品
	public string[] requireItemType{ get; set; }
	
	// 需要物品的ID
	public string[] requireItemID{ get; set; }
	
	// 需要物品的数量
	public int[] requireItemState{ get; set; }
	
	// 进化所需要的法力值
	public int requireMp{ get; set; }
	
	// true-可以进化 false-法力值不足
	public int requireMpState{ get; set; }
}
