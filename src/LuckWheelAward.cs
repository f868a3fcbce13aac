// Reply of logic.luckyWheelHandler.startCircle.
public class LuckWheelAward
{
	public LuckWheelAward ()
	{
	}
}
