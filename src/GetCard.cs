/*
 * Draw result: the cards obtained and the current soulStone count.
 */
using System.Collections.Generic;

public class GetCard
{
    public GetCard() { }
    public List<Card> cardList { get; set; }//抽到卡的列表
    public int soulStone { get; set; }//当前拥有的仙石数量
}
