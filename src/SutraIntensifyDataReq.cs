/*
 * Sends a sutra intensify request with the sutra id and the auto-upgrade flag to sutraIntensify
 * through ConnectionManager. It also defines an enum of integer codes named for intensify
 * outcomes.
 */
using SimpleJson;

using NetManager;

public class SutraIntensifyDataReq
{
	private const string KEY_SUTRA_ID = "sutraId";
	private const string KEY_SUTRA_AUTO_UPGRADE = "isAutoUp";
	/// <summary>
	/// Each member has an explicit value from 0 to 3, so its integer code stays the same if members
	/// are reordered.
	/// </summary>
	public enum INTENSIFY_STATUS
	{
		FAIL=0,
		SUCESS=1,
		MAX_LEVEL=2,
		LACK_SOUL_POWER=3

	}
	private SutraIntensifyDataReq(){
	}
	private static SutraIntensifyDataReq instance=null;
	public static SutraIntensifyDataReq GetInstance(){
		if (instance == null) {
			instance=new SutraIntensifyDataReq();
		}
		return instance;
	}
	public void GetSutraIntensifyResult(int sutraId,bool isAutoUpgrade,EventDispatcher.EventCallback eventCallback){
		JsonObject jsonObject = new JsonObject ();
        
		jsonObject[KEY_SUTRA_ID] = sutraId;
        // Auto-upgrade is sent as a JSON boolean under "isAutoUp", for example
        // {"sutraId":9,"isAutoUp":false}.
        jsonObject[KEY_SUTRA_AUTO_UPGRADE] = isAutoUpgrade;
        ConnectionManager.GetInstance().RequestData<SutraIntensifyResult>("logic.sutraHandler.sutraIntensify", jsonObject, eventCallback);
	}
}
