namespace ConfigConst {
    /// <summary>
    /// The screen a duplicate was opened from (DupDataManager.fromUI); no value is named in src.
    /// </summary>
    public enum FROMUI
    {
    }
}
