/// <summary>
/// Holds only an integer status code as a settable property.
/// </summary>
public class Common
{
    public Common ()
    {
    }

    public int status 
    {
        get;
        set;
    }
}
