namespace ConfigConst {
    /// <summary>
    /// A pill shown from the player's own battle array or from another player's.
    /// </summary>
    public enum PillViewMode
    {
        MY,
        OTHER,
    }
}
