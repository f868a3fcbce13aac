/*
 * Turns a row with five numbered attribute columns and five matching quality columns into two
 * parallel five-item lists. Index i of attrId and index i of quality always describe the same
 * slot, i + 1 in the table.
 */
using System.Collections.Generic;

public class XianYuanData : GameData
{
    /// <summary>
    /// Pre-fills both lists with five zeros so that indexes 0 to 4 can be read before SetValue has
    /// run.
    /// </summary>
    public XianYuanData()
    {
        attrId = new List<int>();
        quality = new List<int>();
        for (int i = 0; i < 5; i++)
        {
            attrId.Add(0);
            quality.Add(0);
        }
    }

    public int mark
    {
        get;
        set;
    }

    public List<int> attrId
    {
        get;
        set;
    }

    public List<int> quality
    {
        get;
        set;
    }

    /// <summary>
    /// Private staging properties for the numbered columns, used only while SetValue is building
    /// the public lists.
    /// </summary>
    private int attrId_1
    {
        get;
        set;
    }

    private int attrId_quality_1
    {
        get;
        set;
    }

    private int attrId_2
    {
        get;
        set;
    }

    private int attrId_quality_2
    {
        get;
        set;
    }

    private int attrId_3
    {
        get;
        set;
    }

    private int attrId_quality_3
    {
        get;
        set;
    }

    private int attrId_4
    {
        get;
        set;
    }

    private int attrId_quality_4
    {
        get;
        set;
    }

    private int attrId_5
    {
        get;
        set;
    }

    private int attrId_quality_5
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new XianYuanData();
    }

    /// <summary>
    /// A missing column reads as 0 for its slot, so the lists still hold five items each.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        this.mark = this.GetInteger(qr, "mark");
        this.attrId_1 = this.GetInteger(qr, "attrId_1");
        this.attrId_quality_1 = this.GetInteger(qr, "attrId_quality_1");
        this.attrId_2 = this.GetInteger(qr, "attrId_2");
        this.attrId_quality_2 = this.GetInteger(qr, "attrId_quality_2");
        this.attrId_3 = this.GetInteger(qr, "attrId_3");
        this.attrId_quality_3 = this.GetInteger(qr, "attrId_quality_3");
        this.attrId_4 = this.GetInteger(qr, "attrId_4");
        this.attrId_quality_4 = this.GetInteger(qr, "attrId_quality_4");
        this.attrId_5 = this.GetInteger(qr, "attrId_5");
        this.attrId_quality_5 = this.GetInteger(qr, "attrId_quality_5");

        // New lists replace the zero-filled ones instead of being edited, so any reference a
        // caller took earlier still points at the old zeros.
        this.attrId = new List<int>();
        attrId.Add(attrId_1);
        attrId.Add(attrId_2);
        attrId.Add(attrId_3);
        attrId.Add(attrId_4);
        attrId.Add(attrId_5);

        // Qualities go in the same slot order as the IDs above; reordering either block would
        // break the pairing by index.
        this.quality = new List<int>();
        quality.Add(attrId_quality_1);
        quality.Add(attrId_quality_2);
        quality.Add(attrId_quality_3);
        quality.Add(attrId_quality_4);
        quality.Add(attrId_quality_5);
    }
}
