/*
 * Holds one chat message: an integer type, sender and target descriptors, message text and an
 * integer link. ChatDataPush adds a timestamp, and TargetData describes a player by ID, faction,
 * name and title.
 */
using System;

	public class ChatData
    {
        public ChatData ()
        {
        }

        public int type
        {
            get;
            set;
        }

        public TargetData from
        {
            get;
            set;
        }

        public TargetData target
        {
            get;
            set;
        }

        public string msg
        {
            get;
            set;
        }

		public int link
		{
			get;
			set;
		}
    }


/// <summary>
/// Inherits every message field and adds only a DateTime, which defaults to DateTime.MinValue until
/// it is set.
/// </summary>
public class ChatDataPush : ChatData
{
    public ChatDataPush ()
    {
    }
    
    public System.DateTime time
    {
        get;
        set;
    }
}

public class TargetData
{
    /// <summary>
    /// Sets name and title so they start out non-null, while the integer IDs start at 0.
    /// </summary>
    public TargetData()
    {
        name = string.Empty;
        title = string.Empty;
    }

    public int playerId
    {
        get;
        set;
    }

	public int factionId
	{
		get;
		set;
	}

	public string name
    {
        get;
        set;
    }
	
	public string title
	{
		get;
		set;
	}
}
