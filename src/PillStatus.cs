// Status reply of the pill slot requests; nothing reads its fields.
public class PillStatus
{
	public PillStatus ()
	{
	}
}
