/*
 * Saves a player's guide progress: setGuideId puts the player id and guide step into a JsonObject
 * and sends it to logic.playerHandler.updateGuide through ConnectionManager. The reply is parsed
 * as DeleteCard before the callback runs. GetInstance lazily creates the shared object.
 */
using SimpleJson;
using static EventDispatcher;
using NetManager;

/// <summary>
/// 引导数据获取
/// </summary>
public class GuideDataReq
{
    public GuideDataReq()
    {
    }

    private static GuideDataReq instance = null;

    public static GuideDataReq GetInstance()
    {
        if (instance == null)
        {
            instance = new GuideDataReq();
        }

        return instance;
    }

    public const string KEY_GET_FRIENDS_LIST_PARAM = "playerId";
    public const string KEY_GUILD_ID_PARAM = "guide";

    /// <summary>
    /// 保存引导进度
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    /// <param name="eventCallback"> 数据返回事件 </param> 
    public void setGuideId(int playerId, int guildId, EventDispatcher.EventCallback eventCallback)
    {
        GLogger.Log("setGuildId ===============" + playerId);
        JsonObject param = new JsonObject();
        // The guide step goes under the key "guide", and the player id under "playerId". Changing
        // either constant changes what the server receives.
        param[KEY_GET_FRIENDS_LIST_PARAM] = playerId;
        param[KEY_GUILD_ID_PARAM] = guildId;

        ConnectionManager.GetInstance().RequestData<DeleteCard>("logic.playerHandler.updateGuide", param, eventCallback);
    }
}
