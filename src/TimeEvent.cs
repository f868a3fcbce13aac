/*
 * Holds one scheduled callback. The constructor sets the first due time to the chosen clock plus
 * the delay, and each Execute runs the callback, moves the due time on by one interval and counts
 * down repeats.
 */
using UnityEngine;

public class TimeEvent {

	public delegate void CallbackFunc();

	private CallbackFunc	m_callbackFunc;
	private float			m_interval;
	private int				m_repeatTimes;		// -1代表无限次数
	private float			m_nextTime;
	private bool			m_ignoreTimeScale;

	public TimeEvent(CallbackFunc callbackFunc,float intervalTime, float delayTime,
	                 int repeatTimes, bool ignoreTimeScale){
		m_callbackFunc = callbackFunc;
		m_interval = intervalTime;
		m_repeatTimes = repeatTimes;
		m_ignoreTimeScale = ignoreTimeScale;
		
		float time = 0f;
		if(m_ignoreTimeScale){
			time = RealTime.time;
		}else{
			time = Time.time;
		}
		m_nextTime = time + delayTime;
	}
	
	public void Execute(){
		m_callbackFunc();
		// Adding to the old due time keeps a fixed grid: due at 2.0 with interval 0.5, the next is
		// 2.5 even if this ran at 2.1.
		m_nextTime += m_interval;
		if(m_repeatTimes > 0){
			--m_repeatTimes;
		}
	}
	
	public bool isIngoreTimeScale(){
		return m_ignoreTimeScale;
	}
	
	public float GetNextTime(){
		return m_nextTime;
	}
	
	public bool isOver()
	{
		if (m_repeatTimes == -1) {
			return false;
		}
		// Zero or any negative count other than -1 is over. Passing 0 still fires once, because
		// the check follows Execute.
		return m_repeatTimes <= 0;
	}
	
	public string GetCallbackName(){
		if(m_callbackFunc == null) return string.Empty;
		return m_callbackFunc.Method.Name;
	}
}
