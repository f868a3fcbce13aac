namespace TagConst
{
    /// <summary>
    /// Resource kinds of ResManager.LoadRes / LoadSpriteRes, in the order of its switch.
    /// </summary>
    public enum ResTypeTag
    {
        BATTLE_BG,
        CARD_BIG_IMG,
        CARD_BIG_BG,
        CARD_Middle_IMG,
        CARD_SMALL_IMG,
        CARD_PROFESSION,
        BATTLE_FORMACTION,
        BATTLE_AE,
        SUTRA_ICON,
        ITEM_QUALITY,
        CARD_ICON_PROFESSION_BOARD,
        AREA_IMG,
        CARD_BIG_BOARD,
        CARD_FIGHT_BOARD,
        CARD_MIDDLE_BOARD,
        CARD_SHOW,
        ACTIVITY_IMG,
        SKILL_NAME_IMG,
        PROPS,
        CARD_SHOW_PREFAB,
    }
}
