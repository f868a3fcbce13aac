public class GlobalConstEnum
{
    // Form.type; PlayerDataManager's form methods default to 1.
    public enum FormType
    {
        FT_FIGHTFORM = 1,
    }
}
