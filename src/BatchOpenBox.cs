// Reply of logic.propsHandler.batchConsumeProps and logic.signHandler.playerEverydaySign.
public class BatchOpenBox
{
	public BatchOpenBox ()
	{
	}
}
