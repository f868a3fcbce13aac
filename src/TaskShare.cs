// Reply of logic.taskHandler.getShareScore.
public class TaskShare
{
	public TaskShare ()
	{
	}
}
