// The player's tower state.
public class TowerInfo
{
	public TowerInfo ()
	{
	}

	/// <summary>
	/// Plain public fields with no logic; each holds one integer of the tower state.
	/// </summary>
	public int currentFloor;
	public int maxFloor;
	public int resetTimes;
	public int leftTime;
	public int gift;
	public int startFloor;
	public int endFloor;
	public int soulStone;
}
