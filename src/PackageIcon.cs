/*
 * Sets up one grid icon that can show a card, prop or sutra, an empty slot or a locked slot. When
 * the object has a GetCommponent, Awake takes the child references from it by fixed index, caches
 * the transform, and disables any ClickIconShowDetailView on the object. ResetIcon switches the
 * child widgets on or off for the given type. InitGameObject first clears the gray state, the
 * sutra particle child and any multipleMark child, then calls ResetIcon. The ShowSutraAnimation
 * overloads create or reuse a single particle child, found by the name "SutraAnimation(Clone)".
 */
using System;
using UnityEngine;

public class PackageIcon : MonoBehaviour
{
			
	public UISprite border;
	public UISprite border2;
	public UISprite battleTag;
	public UISprite professionBoard;
	public UISprite professionIcon;
	
	public GameObject grayGb; //用来做变灰
	
	public UILabel level;
	public UILabel countLabel;
	public UISprite cardImg;
	public GameObject lightImg;
	public UILabel cardName;
	public UITexture lightUITexture; //光线
	public GameObject ani;
	
	public UILabel sutraLevel;
	public UISprite sutraLevelBoard;
	
	public GameObject emptyGridBg;
	public GameObject lockedGridBg;
	/// <summary>
	/// Cached in Awake; InitGameObject also assigns it if it is still null.
	/// </summary>
	private Transform tf;
	public GameObject jueSkillIcon;
	
	private void Awake()
	{
			InitProp();	
			tf = transform;
			// The detail component stays disabled until one of its Set…DetailInfo calls enables
			// it.
			ClickIconShowDetailView detailView = gameObject.GetComponent<ClickIconShowDetailView>();
			if (detailView != null)
			{
					detailView.enabled = false;	
			}
	}
	
	private void InitProp()
	{
		// Fields are overwritten only when a GetCommponent exists; otherwise the Inspector values
		// stay. The indexes must match that component's list order, 0 to 15. Entries 5, 13, 14 and
		// 15 are read straight from defaultGameObject.
		GetCommponent pro = gameObject.GetComponent<GetCommponent>();
		if (pro != null)
		{
					border = pro.GetDefaultGB<UISprite>(0);
					border2 = pro.GetDefaultGB<UISprite>(1);
					battleTag = pro.GetDefaultGB<UISprite>(2);
					professionBoard = pro.GetDefaultGB<UISprite>(3);
					professionIcon = pro.GetDefaultGB<UISprite>(4);
				    grayGb = pro.defaultGameObject[5];
					level = pro.GetDefaultGB<UILabel>(6);
					countLabel = pro.GetDefaultGB<UILabel>(7);
					cardImg = pro.GetDefaultGB<UISprite>(8);
					lightImg = pro.GetDefaultGB<GameObject>(9);
					cardName = pro.GetDefaultGB<UILabel>(10);
					sutraLevel = pro.GetDefaultGB<UILabel>(11);
					sutraLevelBoard = pro.GetDefaultGB<UISprite>(12);
					emptyGridBg = pro.defaultGameObject[13];
					lockedGridBg = pro.defaultGameObject[14];
					jueSkillIcon = pro.defaultGameObject[15];
					
					// lightUITexture is not in the list; it is taken from lightImg.
					if (lightImg != null)
					{
							lightUITexture = lightImg.GetComponent<UITexture>();
					}
					
		}	
	}

	
	/**
	*设置做灰色
	*/
	public void GrayBg(bool value)
	{
		// True shows the gray overlay and grays the name; false hides the overlay and makes the
		// name white.
		grayGb.gameObject.SetActive(value);
		if (cardName != null)
		{
			cardName.color = value ? Color.gray : Color.white;	
		}
	}
	
	public void HiddenAnima()
	{
			Transform aniTf = tf.FindChild("SutraAnimation(Clone)");
	
			if (aniTf != null)
			{
					aniTf.gameObject.SetActive(false);	
			}
	}
	
	
	 /**
     *添加粒子效果
     */
    public void ShowSutraAnimation(int quality)
    {
			// Quality is mapped through GameUtils.getQuality first; a mapped value of 3 hides any
			// existing effect, while 4 or more shows it.
			quality = GameUtils.getQuality(quality);
			Transform aniTf = tf.FindChild("SutraAnimation(Clone)");
			if (quality < 4)
			{
					if (aniTf != null)
					{
						aniTf.gameObject.SetActive(false);	
					}
					return;	
			}
			
			if (aniTf == null)
			{
					// The effect is added once; later calls find it by name and reuse it.
					aniTf = NGUITools.AddChild(gameObject,ResManager.LoadRes("Prefab/Sutra/SutraAnimation") as GameObject).transform;
			}
			
			aniTf.gameObject.SetActive(true);
    }
	
	
	 /**
     *添加粒子效果
     */
    public void ShowSutraAnimation()
    {
			// This overload shows the effect whatever the quality.
			Transform aniTf = tf.FindChild("SutraAnimation(Clone)");
			
			if (aniTf == null)
			{
					aniTf = NGUITools.AddChild(gameObject,ResManager.LoadRes("Prefab/Sutra/SutraAnimation") as GameObject).transform;
			}
			
			aniTf.gameObject.SetActive(true);
    }

	
	public void InitGameObject(int type)
	{
			GrayBg(false);
			if (tf == null)
			{
					tf = transform;	
			}
			Transform aniTf = tf.FindChild("SutraAnimation(Clone)");
			if (aniTf != null)
			{
					aniTf.gameObject.SetActive(false);
			}
			Transform mulTransform = tf.FindChild("multipleMark(Clone)");
			if (mulTransform != null)
			{
					// Destroy only takes effect at the end of the frame, so the mark is detached
					// first to keep it out of this frame's FindChild lookups.
					mulTransform.transform.parent = null;
					UnityEngine.Object.Destroy(mulTransform.gameObject);	
			}
			ResetIcon(type);
	}
	
	/**
	*type 1:卡牌类型 2：道藏类型
	*/
	public void ResetIcon(int type)
	{
		// cardName must carry a TweenColorEffect; any running colour tween is stopped before the
		// visibility reset.
		cardName.GetComponent<TweenColorEffect>().StopEffect();
		Transform aniTf = transform.FindChild("SutraAnimation(Clone)");
		if (aniTf != null)
		{
			aniTf.gameObject.SetActive(false);		
		}
		// Types -1 and -2 are the empty and locked slots. Any other value not in these cases
		// leaves the widgets as they were, apart from the hidden effect.
		switch (type)
		{
					// Card: the border, battle tag, profession widgets, level, image and name are
					// shown.
					case (int)CARD_TYPE.CARD:
							border.gameObject.SetActive(true);
					  		border2.gameObject.SetActive(false);
						  	battleTag.gameObject.SetActive(true);
						  	professionBoard.gameObject.SetActive(true);
						  	professionIcon.gameObject.SetActive(true);
						    grayGb.gameObject.SetActive(false);
					  		level.gameObject.SetActive(true);
					  		countLabel.gameObject.SetActive(false);
					  		cardImg.gameObject.SetActive(true);
					  		lightImg.SetActive(false);
					  		cardName.gameObject.SetActive(true);
					  		sutraLevel.gameObject.SetActive(false);
					  		sutraLevelBoard.gameObject.SetActive(false);
						  	emptyGridBg.SetActive(false);
						  	lockedGridBg.SetActive(false);
							break;
					// Prop: border2 replaces border, there are no battle or profession widgets,
					// and the level, image and name are shown.
					case (int)CARD_TYPE.PROP:
							border.gameObject.SetActive(false);
					    	border2.gameObject.SetActive(true);
						    battleTag.gameObject.SetActive(false);
						    professionBoard.gameObject.SetActive(false);
						    professionIcon.gameObject.SetActive(false);
						    grayGb.gameObject.SetActive(false);
					     	level.gameObject.SetActive(true);
					     	countLabel.gameObject.SetActive(false);
					     	cardImg.gameObject.SetActive(true);
					     	lightImg.SetActive(false);
					     	cardName.gameObject.SetActive(true);
					     	sutraLevel.gameObject.SetActive(false);
					     	sutraLevelBoard.gameObject.SetActive(false);
						  	emptyGridBg.SetActive(false);
						  	lockedGridBg.SetActive(false);
							break;
					// Sutra: the count label is shown in place of the level. Most of the widgets
					// are switched only when cardName is non-null.
					case (int)CARD_TYPE.SUTRA:
							border2.gameObject.SetActive(true);
							if (cardName != null) 
							{
									border.gameObject.SetActive(false);
								    battleTag.gameObject.SetActive(false);
								    professionBoard.gameObject.SetActive(false);
								  	professionIcon.gameObject.SetActive(false);
								  	level.gameObject.SetActive(false);
								    grayGb.gameObject.SetActive(false);
								    cardName.gameObject.SetActive(true);
								    sutraLevel.gameObject.SetActive(false);
								    sutraLevelBoard.gameObject.SetActive(false);
							  		emptyGridBg.SetActive(false);
							  		lockedGridBg.SetActive(false);
							}
							countLabel.gameObject.SetActive(true);
							cardImg.gameObject.SetActive(true);
							lightImg.SetActive(false);
							break;
					// Empty slot: only emptyGridBg is shown.
					case -1:
							border.gameObject.SetActive(false);
							border2.gameObject.SetActive(false);
						    battleTag.gameObject.SetActive(false);
						    professionBoard.gameObject.SetActive(false);
						    professionIcon.gameObject.SetActive(false);
						    grayGb.gameObject.SetActive(false);
						  	level.gameObject.SetActive(false);
						  	countLabel.gameObject.SetActive(false);
						  	cardImg.gameObject.SetActive(false);
						  	lightImg.SetActive(false);
						  	cardName.gameObject.SetActive(false);
						  	sutraLevel.gameObject.SetActive(false);
						  	sutraLevelBoard.gameObject.SetActive(false);
						  	emptyGridBg.SetActive(true);
						  	lockedGridBg.SetActive(false);
							break;
					// Locked slot: only lockedGridBg is shown.
					case -2:
							border.gameObject.SetActive(false);
							border2.gameObject.SetActive(false);
						    battleTag.gameObject.SetActive(false);
						    professionBoard.gameObject.SetActive(false);
						    professionIcon.gameObject.SetActive(false);
						    grayGb.gameObject.SetActive(false);
						  	level.gameObject.SetActive(false);
						  	countLabel.gameObject.SetActive(false);
						  	cardImg.gameObject.SetActive(false);
						  	lightImg.SetActive(false);
						  	cardName.gameObject.SetActive(false);
						  	sutraLevel.gameObject.SetActive(false);
						  	sutraLevelBoard.gameObject.SetActive(false);
						  	emptyGridBg.SetActive(false);
						  	lockedGridBg.SetActive(true);
							break;
		}		
	}
}
