// Props of one symbol in the package and their count.
public class PropData
{
	public PropData ()
	{
	}

	public int symbol;
	public int count;
}
