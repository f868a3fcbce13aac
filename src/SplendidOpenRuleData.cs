using System;

// When a splendid activity type is shown and ends; showclient 1 or 2 is shown by the client.
public class SplendidOpenRuleData
{
	public SplendidOpenRuleData ()
	{
	}

	public int type;
	public int showclient;
	public string showTime;
	public string endTime;

	public DateTime GetShowTime ()
	{
		return Convert.ToDateTime (showTime);
	}

	public DateTime GetEndTime ()
	{
		return Convert.ToDateTime (endTime);
	}
}
