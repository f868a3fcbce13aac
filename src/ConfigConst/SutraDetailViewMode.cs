namespace ConfigConst {
    /// <summary>
    /// Which buttons the sutra detail view shows.
    /// </summary>
    public enum SutraDetailViewMode
    {
        BATTLE_ARRAY_BUTTON,
        NO_BUTTON,
    }
}
