// One area of the world map, reply of logic.instanceHandler.enterWorld.
public class AreaListData
{
	public AreaListData ()
	{
	}

	public int symbol;
}
