// Reply of logic.playerHandler.updateGuide: status 1 with a cardId removes that card.
public class DeleteCard
{
	public DeleteCard ()
	{
	}

	public int status;
	public int cardId;
}
