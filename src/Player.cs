// The player's profile (PlayerDataManager.GetPlayerInfo).
public class Player
{
	public Player ()
	{
	}

	/// <summary>
	/// The fields are plain and public, with no logic; LoginData.player carries one of these when
	/// its status is 1.
	/// </summary>
	public int playerId;
	public string userId;
	public string nickname;
	public int headImg;
	public int level;
	public int currentExp;
	public int vipLevel;
	public int soulPower;
	public int soulStone;
	public int deityPower;
	public int remainderDP;
	public int soulForce;
	/// <summary>
	/// reputation and contribute also arrive in PlayerInfoWhenLogin.
	/// </summary>
	public int reputation;
	public int contribute;
	public int fightingPower;
	public int lastForm;
	public int guide;
	public int activityStatus;
}
