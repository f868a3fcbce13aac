// One award tier of a splendid activity type; condition is what the tier needs.
public class SplendidAwardData
{
	public SplendidAwardData ()
	{
	}

	public int id;
	public int type;
	public int condition;
}
