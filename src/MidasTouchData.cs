// Reply of the midas touch (logic.taskHandler.soulStoneExchangePower, logic.worldBossHandler.guWu).
public class MidasTouchData
{
	public MidasTouchData ()
	{
	}

	public int status;
	public int soulPower;
	public int soulStone;
	public int multiple;
}
