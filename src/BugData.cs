// Feedback body of logic.feedBackHandler.saveFeedBacks; LitJson writes the field names as keys.
public class BugData
{
	public BugData ()
	{
	}

	public BugData (int playerId, string bug)
	{
		this.playerId = playerId;
		this.bug = bug;
	}

	public int playerId;
	public string bug;
}
