// One task of logic.taskHandler.getPlayerTaskList.
public class TaskInfo
{
	public TaskInfo ()
	{
	}
}
