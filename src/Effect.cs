/*
 * Effect pairs ShowEffect with endEffect and holds an optional callback that endEffect runs.
 * BlockScreenEffect darkens the screen with a 75% black texture while its alpha tween is off, and
 * turns the tween back on at the end. CardShowUpMask moves two groups of cards forward to z -0.9
 * and adds a skill effect to the first group with the borders hidden. At the end it puts them back
 * at z 0, removes the effect and shows the borders again. Callers are expected to call ShowEffect
 * before endEffect.
 */
using UnityEngine;

public abstract class Effect
{
	public EffectCallBack callBack;

	public abstract void ShowEffect();
	public abstract void endEffect();

	public Effect(EffectCallBack effectCallBack)
	{
		this.callBack = effectCallBack;
	}

	public delegate void EffectCallBack();
}

public class BlockScreenEffect : Effect
{
	private GameObject screenGb;


	public BlockScreenEffect(GameObject gb, EffectCallBack eCallback) : base(eCallback)
	{
		this.screenGb = gb;
	}

	public override void ShowEffect()
	{
		// The tween is reset before showing and then disabled, so the color holds at 0.75 alpha.
		// Re-enabling it in endEffect restarts it from its initial state.
		this.screenGb.GetComponent<TweenAlpha>().Reset();
		this.screenGb.SetActive(true);
		this.screenGb.GetComponent<TweenAlpha>().enabled = false;
		this.screenGb.GetComponent<UITexture>().color = new Color(0, 0, 0, 0.75f);
	}

	public override void endEffect()
	{
		this.screenGb.GetComponent<TweenAlpha>().enabled = true;
		if(callBack != null) {
			callBack();

		}
	}
}


public class CardShowUpMask : Effect
{
	/// <summary>
	/// Group 0 gets the skill effect and hidden borders. Group 1 is only moved forward.
	/// </summary>
	private GameObject[][] cardViews;

	public CardShowUpMask(GameObject[][] cards, EffectCallBack eCallback)
		: base(eCallback)
	{
		this.cardViews = cards;
	}

	public override void ShowEffect()
	{
		GameObject[] cards = cardViews[0];
		
		foreach (GameObject card in cards)
		{
			
			card.transform.localPosition = new Vector3(0, 0, -0.9f);
			NGUITools.AddChild(card, ResManager.LoadRes("Prefab/Battle/LingqiSkillEffect") as GameObject);
			
			card.transform.Find("CardPrefabContent/CardContainer/card_border").gameObject.SetActive(false);
		}
		
		cards = cardViews[1];
		foreach (GameObject card in cards)
		{
			card.transform.localPosition = new Vector3(0, 0, -0.9f);
		}
		
		
	}
	
	public override void endEffect()
	{
		GameObject[] cards = cardViews[0];

		foreach (GameObject card in cards)
		{
			card.transform.localPosition = new Vector3(0, 0, 0);
			// The effect is found by its clone name. If it is absent, only the position and border
			// are restored.
			Transform effect = card.transform.FindChild("LingqiSkillEffect(Clone)");
			card.transform.Find("CardPrefabContent/CardContainer/card_border").gameObject.SetActive(true);
			if (effect != null)
			{
				effect.parent = null;
				GameObject.Destroy(effect.gameObject);
			}
		}
		
		cards = cardViews[1];
		foreach (GameObject card in cards)
		{
			card.transform.localPosition = new Vector3(0, 0, 0);
		}
		
		if(callBack != null) {
			callBack();
		}
	}
}
