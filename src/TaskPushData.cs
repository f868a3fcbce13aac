// The onTask push: the task done and the new daily score.
public class TaskPushData
{
	public TaskPushData ()
	{
	}

	public int symbol;
	public int score;
}
