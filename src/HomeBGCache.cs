/*
 * Last-awakened instance is exposed statically so others can destroy its held gb.
 */
using UnityEngine;

public class HomeBGCache : MonoBehaviour {
    private static HomeBGCache instance;
    public GameObject gb;
	
	void Awake()
	{
		instance = this;	
	}
	
	public static HomeBGCache GetInstance()
	{
		return instance;	
	}
	
	public void DestoryGb()
	{
		if(gb)
		{
			Destroy(gb);
		}
	}
}
