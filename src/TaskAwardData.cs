// Daily task score, its three gifts (1 = received) and today's midas touch count.
public class TaskAwardData
{
	public TaskAwardData ()
	{
	}

	public int score;
	public int gift1;
	public int gift2;
	public int gift3;
	public int midasTimes;
}
