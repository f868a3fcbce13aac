/// <summary>
/// Common result.
/// </summary>
public class CommonResult<T>
{
    public CommonResult ()
    {
    }

    /// <summary>
    /// Sets both properties in one call; the parameterless constructor leaves code null and data at
    /// default(T).
    /// </summary>
    public CommonResult(string code, T data)
    {
        this.code = code;
        this.data = data;
    }

    public string code
    {
        get;
        set;
    }

    public T data
    {
        get;
        set;
    }
}
