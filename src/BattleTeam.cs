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
        GameObject prefab = ResManager.LoadRes(BaseRes.RES_BATTLE_CARD_PREFAB) as GameObject;
        for (int i = 0; i < cards.Length; i++)
        {
            GameObject cardGb = NGUITools.AddChild(gameObject, prefab);
            // The card prefab keeps its view on the "CardPrefabContent" child, as BattleCard reads it.
            cardGb.transform.FindChild("CardPrefabContent").GetComponent<CardBattleView>().InitCardInfo(cards[i]);
        }
    }
}
