// Reply of logic.settingHandler.updateNickname.
public class PlayerreName
{
	public PlayerreName ()
	{
	}
}
