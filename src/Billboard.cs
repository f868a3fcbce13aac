// One notice of logic.mailHandler.getNotice.
public class Billboard
{
	public Billboard ()
	{
	}
}
