/*
 * Opens recharge popups: each method instantiates a prefab loaded through ResManager, activates it
 * and passes it to GameUtils.PopupComponent with true and 1000.
 */
using UnityEngine;

/// <summary>
/// 充值命名兼容之前的名字 ：内购
/// </summary>
public class RechargeManager
{
    public RechargeManager()
    {

    }

    private static RechargeManager instance = null;

    /// <summary>
    /// Created on first use; no method here resets it.
    /// </summary>
    public static RechargeManager GetInstance()
    {
        if (instance == null)
        {
            instance = new RechargeManager();
        }
        return instance;
    }

    /// <summary>
    /// 充值灵石
    /// </summary>
    public void PopUpStoneWindow()
    {
        GameObject obj = UnityEngine.Object.Instantiate (ResManager.LoadRes ("Prefab/Recharge/RechargeStone")) as GameObject;
        obj.SetActive(true);
        GameUtils.PopupComponent(obj, null, true, 1000);
    }

    /// <summary>
    /// 充值银币
    /// </summary>
    public void PopUpSilverWindow()
    {
        GameObject obj = UnityEngine.Object.Instantiate (ResManager.LoadRes ("Prefab/Recharge/RechargeSilver")) as GameObject;
        obj.SetActive(true);
        GameUtils.PopupComponent(obj, null, true, 1000);
    }
}
