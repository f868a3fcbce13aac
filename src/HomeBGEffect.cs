/*
 * Cycles full-screen card views as a home background. Awake collects one show prefab per card in
 * the ordered battle array and instantiates a randomly chosen one. A repeating timer then
 * cross-fades to the next prefab in list order, wrapping at the end. curGameObject holds the
 * visible view and preGameObject the one fading out, which the fade-out callback destroys.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeBGEffect : MonoBehaviour {

    private List<GameObject> cardPrefabList;

    private GameObject preGameObject;
    private GameObject curGameObject;
    /// <summary>
    /// -1 means no background was built; UpdateBG returns at once in that case.
    /// </summary>
    private int curObjIndex = -1;


    void Awake() {
        InitCardPrefabList();
        if (cardPrefabList.Count > 0) {
            // The int overload excludes the upper bound, so with 3 prefabs the start index is 0, 1
            // or 2.
            curObjIndex = Random.Range(0, cardPrefabList.Count);
            InitHomeBG();
        }
    }

    private void InitCardPrefabList() {
        cardPrefabList = new List<GameObject>();
        List<BattleArrayItem>  battleArrayList = BattleArrayDataManager.GetInstance().GetOrderedBattleArray();
        // Cards missing from the package or lacking a loadable prefab are logged and skipped, so
        // the list can be shorter than the battle array, or empty.
        foreach (BattleArrayItem arrayItem in battleArrayList) {

            Card card = CardDataManager.GetInstance().FindCardInPackage(arrayItem.cardId);

            if (card == null)
            {
                GLogger.Log("Home:card is not find in package ");
                continue;
            }
            Object obj = ResManager.LoadRes(TagConst.ResTypeTag.CARD_SHOW_PREFAB, card.ResourceId);

            if (obj == null)
            {
                GLogger.Log("Home:battle array card proefab is not exist" + TagConst.ResTypeTag.CARD_SHOW_PREFAB + card.ResourceId);
                continue;
            }

            GameObject cardPrefab = (GameObject)obj;

            cardPrefabList.Add(cardPrefab);
        }
    }

    private void InitHomeBG() {

        curGameObject = Object.Instantiate(cardPrefabList[curObjIndex]) as GameObject;

        CardFullScreenView cardFullScreenView = curGameObject.GetComponent<CardFullScreenView>();

        cardFullScreenView.initBackground(1.0f);
        cardFullScreenView.PersonBreath();
        curGameObject.transform.parent = transform;
        curGameObject.transform.localScale = Vector3.one;

        NGUITools.AddToChild(gameObject, curGameObject);

        // The first switch comes after 8 seconds, then one every 8 seconds.
        InvokeRepeating("UpdateBG", 8, 8);
    }


	void Start () {
	
	}
	
	void Update () {
	
	}


    void UpdateBG() {

        if (curObjIndex < 0) {
            return;
        }

        curObjIndex++;
        // Wraps around: with 3 prefabs, index 2 advances to 0.
        if(curObjIndex >= cardPrefabList.Count){
            curObjIndex = 0;
        }

        preGameObject = curGameObject;

        curGameObject = (GameObject)Object.Instantiate(cardPrefabList[curObjIndex]);

        CardFullScreenView cardFullScreenView = curGameObject.GetComponent<CardFullScreenView>();
        
        curGameObject.transform.parent = transform;
        curGameObject.transform.localScale = Vector3.one;

        // The new view is initialised with 0 (Awake's first view uses 1.0) and fades 0 to 1 over 1
        // second, while the old view fades 1 to 0 over 2 seconds.
        cardFullScreenView.initBackground(0);

        cardFullScreenView.AlphaTween(0f, 1f, 1f, iTween.EaseType.easeInExpo, iTween.LoopType.none, CurBGFadeinComplete);

        preGameObject.GetComponent<CardFullScreenView>().AlphaTween(1f, 0f, 2f, iTween.EaseType.easeInOutBack, iTween.LoopType.none, PreBGFadeoutComplete);

        cardFullScreenView.PersonBreath();
    }

    void PreBGFadeoutComplete()
    {
        // Runs when the previous background's 2-second fade-out ends, well before the next
        // 8-second switch overwrites preGameObject.
        NGUITools.Destroy(preGameObject);
    }
    void CurBGFadeinComplete()
    {

    }
}
