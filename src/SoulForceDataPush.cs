// The onSoulForce push: soul force to add.
public class SoulForceDataPush
{
	public SoulForceDataPush ()
	{
	}

	public int soulForce;
}
