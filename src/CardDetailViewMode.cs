/// <summary>
/// Which buttons CardDetailView shows.
/// </summary>
public enum CardDetailViewMode
{
    ALL_BUTTON,
    NO_BUTTON,
    NO_CHANGE_CARD_BUTTON,
    EQUIP_BUTTON,
}
