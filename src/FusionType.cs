/// <summary>
/// 类型 1:我的功法 2:我的法宝 3:我的道具
/// </summary>
public class FusionType {
	
	public const int CardType = 1;						// 卡牌
	public const int SutraType = 2;						// 法决
	public const int PropType = 3;						// 道具

}
