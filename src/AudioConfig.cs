/*
 * Named integer sound ids of the kind AudioManager's PlayWhichMusic(int) and PlayWhichEffect(int)
 * resolve to a clip name through SQLiteDataManager. Several names share one value.
 */
using UnityEngine;

public class AudioConfig
{
    public const int MINI_GEME_BG_MUSIC_ID = 21;
    public const int MTZZ_BG_MUSIC_ID = 22;
    public const int ACTIVITY_BG_MUSIC_ID = 23;
    public const int HOME_BG_MUSIC = 24;
    public const int MARKET_BG_MUSIC = 26;
    public const int FUWEN_STEP_EFFECT = 27;
    public const int WUXING_STEP_EFFECT = 28;
    public const int OPEN_BOX_EFFECT = 29;
    public const int ZHENFA_LEVEL_UP = 30;
    public const int SUTRA_LEVEL_UP = 31;
    public const int CARD_LEVEL_UP = 33;
    public const int CARD_UPGRAD_EFFECT = 34;
    public const int ADD_DAN_EFFECT = 35;
    public const int ADD_SUTRA_EFFECT = 36;
    /// <summary>
    /// Same value as ADD_SUTRA_EFFECT, so both resolve to the same music row.
    /// </summary>
    public const int ADD_SKILL_EFFECT = 36;
    public const int STONE_TO_GOLD_EFFECT = 38;
    public const int GET_CARD_IN_MARKRT_BG_MUSIC_AWARD = 39;
    public const int SOUND_UI_WIN = 40;
    public const int SOUND_UI_LOST = 41;
    public const int BTN_CLICK_EFFECT = 44;
    public const int TOGGLE_CHANGE_EFFECT = 45;
    public const int METERES_NOT_ENOUGH_EFFECT = 46;
    public const int CHANGE_STATE_EFFECT = 47;
    public const int STATE_SELECT_EFFECT = 48;
    public const int GET_RID_EFFECT = 49;
    public const int SLID_EFFECT = 50;
    public const int BOOM_EFFECT = 51;
    public const int PVP_START_EFFECT = 52;
    public const int PVP_BATTLE_BG = 95;
    public const int CARD_STRT_SHOW_EFFECT = 54;
    public const int CARD_MOVE_EFFECT = 53;
    public const int CARD_RELIVE_EFFECT = 55;
    public const int GET_CARD_IN_MARKRT_EFFECT = 42;
    /// <summary>
    /// MINI_GAME_WIN and MINI_GAME_LOSE reuse the values of SOUND_UI_WIN and SOUND_UI_LOST.
    /// </summary>
    public const int MINI_GAME_WIN = 40;
    public const int MINI_GAME_LOSE = 41;
}
