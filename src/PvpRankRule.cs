/*
 * Holds one row that ties a rank band, from lowRank to highRank, to three integer rewards. All
 * five columns are read through GetInteger, so a missing column gives 0.
 */
using System.Xml.Serialization;

/// <summary>
	/// pvp排位规则.
	/// </summary>
	public class PvpRankRule : GameData
	{
		public PvpRankRule ()
		{
		}

		/// <summary>
		/// The band limits are stored as they are; nothing here checks that lowRank is no greater
		/// than highRank or decides whether the ends are inclusive.
		/// </summary>
		public int lowRank
        {
            get;
            set;
        }

        public int highRank
        {
            get;
            set;
        }

        public int reputation
        {
            get;
            set;
        }

        public int soulStone
        {
            get;
            set;
        }

        public int soulPower
        {
            get;
            set;
        }

        public override GameData GetDataType()
        {
            return new PvpRankRule ();
        }

        public override void SetValue(SQLiteQuery qr)
        {
            lowRank = GetInteger (qr, "lowRank");
            highRank = GetInteger (qr, "highRank");
            reputation = GetInteger (qr, "reputation");
            soulStone = GetInteger (qr, "soulStone");
            soulPower = GetInteger(qr, "soulPower");
        }
    }
