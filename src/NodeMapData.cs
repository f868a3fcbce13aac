// One node of an area or activity map.
public class NodeMapData
{
	public NodeMapData ()
	{
	}

	public int status;
}
