using UnityEngine;

/// <summary>
/// One side of a battle. ShowCallBoys puts the cards an attack summons (Attack.callBoy) on the
/// field.
/// </summary>
public class BattleTeam : MonoBehaviour
{
    /// <summary>
    /// Camp ids as the server sends them (BattleData.winner 1 is a win for our side).
    /// </summary>
    public class TeamCamp
    {
        public const int OUR_PART = 1;
        public const int ENEMY = 2;
    }

    public void ShowCallBoys(Card[] cards)
    {
        for (int i = 0; i < cards.Length; i++)
        {
            AddCard(cards[i]);
        }
    }

    /// <summary>
    /// A card prefab on this side showing card; its view is on the "CardPrefabContent" child, as BattleCard reads it.
    /// </summary>
    public CardBattleView AddCard(Card card)
    {
        GameObject cardGb = NGUITools.AddChild(gameObject, ResManager.LoadRes(BaseRes.RES_BATTLE_CARD_PREFAB) as GameObject);
        CardBattleView view = cardGb.transform.FindChild("CardPrefabContent").GetComponent<CardBattleView>();
        view.InitCardInfo(card);
        return view;
    }
}
