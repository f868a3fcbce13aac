/*
 * Runs TimeEvents from one component added to a shared object. Update checks each event against
 * real or scaled time, executes the due ones and removes finished or deleted ones after the loop.
 * Events are keyed by callback method name, and deletions are only queued in delectKeys.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class TimeManager : MonoBehaviour {
	
	private Dictionary<string,TimeEvent> eventsDic = new Dictionary<string,TimeEvent>();
	private List<string> delectKeys = new List<string> ();
	
	private TimeManager(){}
	
	private static TimeManager instance = null;
	void Update(){
		if (eventsDic.Count <= 0) return;
		float time = 0f;
		// Looping over a copy of the keys lets callbacks add events without changing the
		// collection being enumerated.
		List<string> list = eventsDic.Keys.ToList();
		for (int i=0; i<list.Count; ++i) {
			TimeEvent timeEvt = eventsDic[list[i]];
			if(timeEvt.isIngoreTimeScale()){
				time = RealTime.time;
			}else{
				time = Time.time;
			}
			
			// An event fires at most once per frame; if several intervals have passed, it catches
			// up over later frames, since its due time moves by only one interval.
			if(timeEvt.GetNextTime() <= time)
			{
				timeEvt.Execute();
				if(timeEvt.isOver()){
					delectKeys.Add(list[i]);
				}
			}
		}
		
		// Removal waits until after the loop because the dictionary can't change while its keys
		// are being walked.
		if (delectKeys.Count > 0){
			for (int i=0; i<delectKeys.Count; ++i) {
				eventsDic.Remove(delectKeys[i]);
			}
			delectKeys.Clear();
		}
	}
	
	public static TimeManager GetInstance(){
		if(instance == null){
			instance = PublicGameObject.publicGameObj.AddComponent<TimeManager>();
		}			
		return instance;
	}
	
	public void AddEvent(TimeEvent.CallbackFunc callbackFunc,float intervalTime, float delayTime = 0f,
	                     int repeatTimes = -1, bool ignoreTimeScale = true){
		
		TimeEvent evt = new TimeEvent(callbackFunc, intervalTime, delayTime,
		                              repeatTimes, ignoreTimeScale);
		
		// Events are keyed by callback method name. A second event whose method has the same name
		// is ignored, even on another object, unless the first is already queued for removal.
		if (eventsDic.ContainsKey(evt.GetCallbackName())) {
			if (!delectKeys.Contains(evt.GetCallbackName())) {
				return;
			}
			delectKeys.RemoveAll(k => k == evt.GetCallbackName());
			eventsDic.Remove(evt.GetCallbackName());
		}
		eventsDic.Add(evt.GetCallbackName(), evt);
	}
	
	public void DelEvent(TimeEvent.CallbackFunc callbackFunc)
	{
		// Deletion is deferred: the name is queued and the event is removed at the end of a later
		// Update.
		if (eventsDic.ContainsKey(callbackFunc.Method.Name)) {
			delectKeys.Add(callbackFunc.Method.Name);
		}
	}
	
	public void ClearAll()
	{
		if (eventsDic != null) {
			eventsDic.Clear();
		}
		if (delectKeys != null){
			delectKeys.Clear();
		}
		// The next GetInstance then adds a fresh component; this one stays attached.
		instance = null;
	}
}
