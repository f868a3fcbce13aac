// The player's own PvP rank data.
public class MyRankData
{
	public MyRankData ()
	{
	}

	public int reputation;
	public int times;
	public int battleTimes;
}
