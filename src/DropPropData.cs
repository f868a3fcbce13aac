// A prop dropped in battle.
public class DropPropData
{
	public DropPropData ()
	{
	}

	public int symbol;
	public int count;
}
