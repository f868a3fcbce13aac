
/// <summary>
/// Holds one row with five integer columns, one of them a quality and one a mark. SetValue reads
/// each by name through GetInteger, so a missing column leaves 0.
/// </summary>
public class XianYuanConfigData : GameData
{
    public XianYuanConfigData()
    {
    }

    public int attrId
    {
        get;
        set;
    }

    public int type
    {
        get;
        set;
    }

    public int seq
    {
        get;
        set;
    }

    public int quality
    {
        get;
        set;
    }

    public int mark
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new XianYuanConfigData();
    }

    /// <summary>
    /// The this. prefixes change nothing here; the calls behave like the unprefixed ones in the
    /// other row classes.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        this.attrId = this.GetInteger(qr, "attrId");
        this.type = this.GetInteger(qr, "type");
        this.seq = this.GetInteger(qr, "seq");
        this.quality = this.GetInteger(qr, "quality");
        this.mark = this.GetInteger(qr, "mark");
    }
}
