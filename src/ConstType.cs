/// <summary>
/// Integer codes 1 to 4 naming value shapes (int, string, int array, two-level int array), held as
/// constants.
/// </summary>
public class ConstType
{
    public const int IntType = 1;
    public const int StringType = 2;
    public const int IntArrayType = 3;
    public const int IntDyadicArrayType = 4;

    public ConstType()
    {
    }
}
