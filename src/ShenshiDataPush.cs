// The onDeityPower push: deity power to add.
public class ShenshiDataPush
{
	public ShenshiDataPush ()
	{
	}

	public int deityPower;
}
