// Reply of logic.xunLongJueHandler.startCircle.
public class DragonDataAward
{
	public DragonDataAward ()
	{
	}
}
