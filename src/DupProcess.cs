// Reply of logic.instanceHandler.getInstanceSchedule.
public class DupProcess
{
	public DupProcess ()
	{
	}
}
