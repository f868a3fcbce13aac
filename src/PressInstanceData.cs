// Reply of logic.instanceHandler.enterInstance and logic.activityHandler.enterActivityInstance.
public class PressInstanceData
{
	public PressInstanceData ()
	{
	}
}
