/*
 * Base timer for a quick-time event. startQTE starts a countdown that ticks once a second and
 * stores the callback. When the count reaches 0 or finishQTE is called, the timer stops and
 * curAttack is passed to the callback. consumeTime starts at 30 and is never reset, so restartTime
 * only realigns the next tick.
 */
using UnityEngine;

public class IQTE : MonoBehaviour
{
	private int consumeTime = 30;

	protected bool start;

	protected GameObject tips;

	public FinishCallback finishCallback;

	public Attack curAttack;

	public delegate void FinishCallback(Attack curAttack);

	// Use this for initialization
	private void Start()
	{

	}

	// Update is called once per frame
	private void Update()
	{

	}

	public virtual void startQTE(FinishCallback callback)
	{
		GLogger.Log("=========startQTE========" + consumeTime);
		this.start = true;
		this.startReduceTime();
		// The callback is set after the timer starts. This is still in time, because the first
		// tick comes one second later.
		this.finishCallback = callback;
	}

	public virtual void finishQTE()
	{
		this.start = false;
		this.cancelInvoke();
		if (this.finishCallback != null)
		{
			finishCallback(curAttack);
		}
	}

	private void startReduceTime()
	{
		this.InvokeRepeating("reduceTime", 1, 1);
	}

	private void cancelInvoke()
	{
		this.CancelInvoke("reduceTime");
	}

	public void restartTime() {
		this.cancelInvoke();
		this.startReduceTime();
	}

	private void reduceTime()
	{
		// Ticks that arrive after finishQTE are ignored.
		if (!this.start)
		{
			return;
		}

		this.consumeTime--;
		if (this.consumeTime <= 0)
		{
			this.start = false;
			this.finishQTE();
		}
	}
}
