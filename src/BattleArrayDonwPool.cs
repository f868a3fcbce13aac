using UnityEngine;

/// <summary>
/// 阵型 replaceCard按钮界面 pool
/// </summary>
public class BattleArrayDonwPool : MonoBehaviour
{
	
	private const int initNum = 2;

	private CGameObjectPool<GameObject> battleDownPool;

	private static BattleArrayDonwPool instance = null;
	
	public static BattleArrayDonwPool GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	public void Start()
	{
		battleDownPool = new CGameObjectPool<GameObject> (initNum, delegate {
			
			GameObject prefab = ResManager.LoadRes("Prefab/BattleArray/UIBattleArrayDown") as GameObject;
			GameObject tmp = Instantiate(prefab) as GameObject;
			tmp.transform.parent = this.transform;
			tmp.SetActive(false);
			
			return tmp;
		});
	}
	
	public GameObject GetBattleDownItem()
	{
		GameObject tmp = battleDownPool.pop();
		
		return tmp;
	}

	public void Recover()
	{
		// Every item taken with GetBattleDownItem goes back to the pool, under the pool's own GameObject.
		battleDownPool.RecovereObj(this.gameObject);
	}


	
}
