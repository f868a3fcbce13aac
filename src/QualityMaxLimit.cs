/*
 * Holds one row that maps a quality to two caps. All three values are read through GetInteger, so
 * a missing column gives 0.
 */
using System.Xml.Serialization;

public class QualityMaxLimit : GameData
{
	public QualityMaxLimit ()
	{
	}

	public int quality
        {
            get;
            set;
        }

        public int skillMaxLevel
        {
            get;
            set;
        }

        public int sutraRefineLevel
        {
            get;
            set;
        }

        public override GameData GetDataType()
        {
            return new QualityMaxLimit ();
        }

        public override void SetValue(SQLiteQuery qr)
        {
            quality = GetInteger (qr, "quality");
            skillMaxLevel = GetInteger (qr, "skillMaxLevel");
            sutraRefineLevel = GetInteger(qr, "sutraRefineLevel");
        }
}
