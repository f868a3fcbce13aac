// A pill eaten into a battle array slot.
public class PillData
{
	public PillData ()
	{
	}

	public int slotNo;
	public int propsSymbol;
	public int level;
}
