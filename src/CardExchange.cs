/*
 * Data holders for PVP card exchange: an offer list with counters and balances, single offers
 * pairing a card id with a price and count, and a purchase reply with a status and the received
 * cards.
 */
using System.Collections.Generic;

//PVP兑换卡牌的列表对象
public class CardExchangeListData
{
    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    public List<CardExchangeItemData> cards = new List<CardExchangeItemData>();

    public int exchangeCount
    {
        get;
        set;
    }

    public int refreshCount
    {
        get;
        set;
    }

    public int soulPower
    {
        get;
        set;
    }

    public int soulStone
    {
        get;
        set;
    }

}

//PVP兑换卡牌对象
public class CardExchangeItemData
{
    public CardExchangeItemData()
    { 
    }

    public int cardId
    {
        get;
        set;
    }

    public int price
    {
        get;
        set;
    }

    public int count
    {
        get;
        set;
    }
}

//PVP购买卡牌对象
public class CardExchangeData
{
    public CardExchangeData() 
    {
        card = new List<Card>();
    }

    //返回处理标识
    public int status
    {
        get;
        set;
    }

    //兑换的卡牌
    public List<Card> card
    {
        get;
        set;
    }
}
