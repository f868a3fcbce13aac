/// <summary>
/// Only holds three static strings shared across the program; it has no logic.
/// </summary>
public class BattleDemoManager
{
	public static string battleData;
	public static string battleMonstData;
	public static string battlePlayerData;
	
	public BattleDemoManager ()
	{
	}
	
}
