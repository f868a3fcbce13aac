/*
 * Every 2.5 seconds, after an initial half-second, runs two back-to-back linear sweeps. Each
 * drives the material's _Progress float from 1 to 0 over sweepTime, and the second is delayed by
 * sweepTime.
 */
using UnityEngine;

public class SweepLight : MonoBehaviour {
	//扫码时间
	public  float sweepTime = 0.6f;
	// Use this for initialization
	void Start () {
		LoopSweep();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	//循环扫码
	public void LoopSweep()
	{
		InvokeRepeating("Sweep",0.5f,2.5f);
	}
	
	
	void Sweep()
	{
		iTween.ValueTo(gameObject, iTween.Hash("easetype","linear","from",1,"to",0,"time",sweepTime,"onUpdate","SetProgress"));
		iTween.ValueTo(gameObject, iTween.Hash("easetype","linear","from",1,"to",0,"delay",sweepTime,"time",sweepTime,"onUpdate","SetProgress"));
	}

	void SetProgress(float progress)
	{
		gameObject.renderer.material.SetFloat("_Progress", progress);
	}
	
}
