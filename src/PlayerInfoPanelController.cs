/*
 * Writes player values into five assigned labels: counts as plain numbers, and experience and soul
 * power as current/full pairs. Start puts a fixed test name in place until setNickname replaces
 * it.
 */
using UnityEngine;

public class PlayerInfoPanelController : MonoBehaviour
{
    public UILabel nicknameLabel = null;
    public UILabel magicStoneLabel = null;
    public UILabel magicPowerLabel = null;
    public UILabel expValueLabel = null;
    public UILabel soulPowerLabel = null;

    void Start()
    {
        nicknameLabel.text = "test";
    }

    public void setNickname(string nickname)
    {
        nicknameLabel.text = nickname;
    }

    public void setMagicStoneAmount(int magicStoneAmount)
    {
        magicStoneLabel.text = magicStoneAmount.ToString();
    }

    public void setMagicPowerAmount(int magicPowerAmount)
    {
        magicPowerLabel.text = magicPowerAmount.ToString();
    }

    public void setExpValue(int expValue, int fullExpValue)
    {
        // Example: 40 and 100 show "40/100".
        expValueLabel.text = expValue.ToString() + "/" + fullExpValue.ToString();
    }

    public void setSoulPower(int soulPower, int fullSoulPower)
    {
        soulPowerLabel.text = soulPower.ToString() + "/" + fullSoulPower.ToString();
    }
}
