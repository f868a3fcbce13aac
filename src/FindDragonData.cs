// Reply of logic.xunLongJueHandler.getActivityInfo.
public class FindDragonData
{
	public FindDragonData ()
	{
	}
}
