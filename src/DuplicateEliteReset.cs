// Reply of logic.instanceHandler.resetEliteInstance.
public class DuplicateEliteReset
{
	public DuplicateEliteReset ()
	{
	}
}
