/*
 * Loads art and prefabs by type and number. Each resource type maps to a path prefix and the
 * number is appended; when that finds nothing, the default number 100 is tried. Object loads look
 * first in the downloaded prefab bundle through LocalResourceManager and fall back to Resources,
 * while sprite loads use Resources only.
 */
using System;

public class ResManager
{
	/// <summary>
	/// The number appended instead when the requested resource is missing.
	/// </summary>
	static int defaultResTag = 100;
	/// <summary>
	/// An unknown type logs a warning and leaves basePath null, so GetRes returns null.
	/// CARD_SMALL_IMG with tag 12 loads "Art/Cards/SmallCards/CD_S_12", or
	/// "Art/Cards/SmallCards/CD_S_100" if that is missing.
	/// </summary>
	public static UnityEngine.Object LoadRes(TagConst.ResTypeTag resType, int resTag)
	{
		string basePath = null;
		switch(resType)
		{
		case TagConst.ResTypeTag.BATTLE_BG:
			basePath = "Prefab/Battle/BG/BBG_";
			break;
		case TagConst.ResTypeTag.CARD_BIG_IMG:
			basePath = "Art/Cards/CardShow/CD_B_";
			break;
		case TagConst.ResTypeTag.CARD_BIG_BG:
			// The prefix includes "a", so tag 3 gives "Art/Cards/CardShow/CD_B_a3". This sits
			// beside the CD_B_ images that CARD_BIG_IMG and CARD_SHOW load.
			basePath = "Art/Cards/CardShow/CD_B_a";
			break;
		case TagConst.ResTypeTag.CARD_Middle_IMG:
			basePath = "Art/Cards/MiddleCards/CD_M_";
			break;
		case TagConst.ResTypeTag.CARD_SMALL_IMG:
			basePath = "Art/Cards/SmallCards/CD_S_";
			break;
		case TagConst.ResTypeTag.CARD_PROFESSION:
			basePath = "Art/Cards/Profession/UI_Job_";
			break;
		case TagConst.ResTypeTag.BATTLE_FORMACTION:
			basePath = "Prefab/Battle/Formation/FA_";
			break;
		case TagConst.ResTypeTag.BATTLE_AE:
			basePath = "Prefab/Battle/AE/AE_";
			break;
		case TagConst.ResTypeTag.SUTRA_ICON:
			basePath = "Art/Sutras/";
			break;
		case TagConst.ResTypeTag.ITEM_QUALITY:
			basePath = "Art/Cards/SmallCardsBorder/UI_S_";
			break;
		case TagConst.ResTypeTag.CARD_ICON_PROFESSION_BOARD:
			basePath = "Art/Cards/CardsProfessionCircle/UI_C_";
			break;
        case TagConst.ResTypeTag.AREA_IMG:
            basePath = "Art/Duplicate/WorldBG/World_";
            break;
        case TagConst.ResTypeTag.CARD_BIG_BOARD:
            basePath = "Art/Cards/BigCardsBorder/UI_B_";
            break;
        case TagConst.ResTypeTag.CARD_FIGHT_BOARD:
            basePath = "Art/Cards/BigCardsBorder/FightBorder/UI_B_";
            break;
        case TagConst.ResTypeTag.CARD_MIDDLE_BOARD:
            basePath = "Art/Cards/MiddleCardsBorder/UI_M_";
            break;
        case TagConst.ResTypeTag.CARD_SHOW:
            basePath = "Art/Cards/CardShow/CD_B_";
            break;
        case TagConst.ResTypeTag.ACTIVITY_IMG:
            basePath = "Art/Activity/Huodong_";
            break;
        case TagConst.ResTypeTag.SKILL_NAME_IMG:
            basePath = "Art/Battle/Skillname/AE_";
            break;
        case TagConst.ResTypeTag.PROPS:
            basePath = "Art/Props/";
            break;
        // The full-screen card prefabs of the home background (HomeBGEffect); src names no folder, so the card-show art's name is used.
        case TagConst.ResTypeTag.CARD_SHOW_PREFAB:
            basePath = "Prefab/Cards/CardShow/CD_B_";
            break;
        default:
                GLogger.Log("资源类型不正确，注意检查!");
                break;
			}
    	return GetRes(resTag, basePath);
	}

    /// <summary>
    /// CARD_BIG_BG, ACTIVITY_IMG, PROPS and CARD_SHOW_PREFAB have no case here, so they hit the
    /// default branch and return null.
    /// </summary>
    public static UnityEngine.Sprite LoadSpriteRes(TagConst.ResTypeTag resType, int resTag)
	{
		string basePath = null;
		switch(resType)
		{
		case TagConst.ResTypeTag.BATTLE_BG:
			basePath = "Prefab/Battle/BG/BBG_";
			break;
		case TagConst.ResTypeTag.CARD_BIG_IMG:
			basePath = "Art/Cards/CardShow/CD_B_";
			break;
		case TagConst.ResTypeTag.CARD_Middle_IMG:
			basePath = "Art/Cards/MiddleCards/CD_M_";
			break;
		case TagConst.ResTypeTag.CARD_SMALL_IMG:
			basePath = "Art/Cards/SmallCards/CD_S_";
			break;
		case TagConst.ResTypeTag.CARD_PROFESSION:
			basePath = "Art/Cards/Profession/UI_Job_";
			break;
		case TagConst.ResTypeTag.BATTLE_FORMACTION:
			basePath = "Prefab/Battle/Formation/FA_";
			break;
		case TagConst.ResTypeTag.BATTLE_AE:
			basePath = "Prefab/Battle/AE/AE_";
			break;
		case TagConst.ResTypeTag.SUTRA_ICON:
			basePath = "Art/Sutras/";
			break;
		case TagConst.ResTypeTag.ITEM_QUALITY:
			basePath = "Art/Cards/SmallCardsBorder/UI_S_";
			break;
		case TagConst.ResTypeTag.CARD_ICON_PROFESSION_BOARD:
			basePath = "Art/Cards/CardsProfessionCircle/UI_C_";
			break;
        case TagConst.ResTypeTag.AREA_IMG:
            basePath = "Art/Duplicate/WorldBG/World_";
            break;
        case TagConst.ResTypeTag.CARD_BIG_BOARD:
            basePath = "Art/Cards/BigCardsBorder/UI_B_";
            break;
        case TagConst.ResTypeTag.CARD_FIGHT_BOARD:
            basePath = "Art/Cards/BigCardsBorder/FightBorder/UI_B_";
            break;
        case TagConst.ResTypeTag.CARD_MIDDLE_BOARD:
            basePath = "Art/Cards/MiddleCardsBorder/UI_M_";
            break;
        case TagConst.ResTypeTag.CARD_SHOW:
            basePath = "Art/Cards/CardShow/CD_B_";
            break;
        case TagConst.ResTypeTag.SKILL_NAME_IMG:
            basePath = "Art/Battle/Skillname/AE_";
            break;
        default:
                GLogger.Log("资源类型不正确，注意检查!");
                break;
			}
    	return GetSpriteRes(resTag, basePath);
	}

	/// <summary>
	/// The tag is first mapped through GameUtils.getQuality. A quality with no entry in
	/// ResourcesDictionary.qualityColor gives white.
	/// </summary>
	public static UnityEngine.Color GetQualityColor(int qualityTag)
	{
        qualityTag = GameUtils.getQuality(qualityTag); 
		UnityEngine.Color color = UnityEngine.Color.white;
		if(ResourcesDictionary.qualityColor.ContainsKey(qualityTag))
		{
			color = ResourcesDictionary.qualityColor[qualityTag];
		}
		return color;
	}

	/// <summary>
	/// Needs LocalResourceManager's instance to exist. Null or blank paths return null.
	/// </summary>
	public static UnityEngine.Object LoadRes(string resPath)
    {
        if (resPath == null || string.Empty.Equals(resPath.Trim()))
		{
			return null;
		}

        // Takes the text after the last '/', so "Prefab/Battle/BG/BBG_3" looks for "BBG_3" in the
        // bundle. A path without '/' is used whole.
        int pos = resPath.LastIndexOf("/") + 1;
        string resName = resPath.Substring(pos, resPath.Length - pos);
        UnityEngine.AssetBundle ab = LocalResourceManager.GetInstance().HasInNewPrefab(resName);
        if (ab != null)
        {
            // A bundle hit is loaded as a GameObject, while the Resources fallback accepts any
            // type.
            return ab.Load(resName, typeof(UnityEngine.GameObject));
        }
        return UnityEngine.Resources.Load(resPath);
    }

	/// <summary>
	/// A negative tag or a missing prefix returns null without trying the default. The default goes
	/// through LoadRes too, so it can also come from the bundle.
	/// </summary>
	static UnityEngine.Object GetRes(int resTag, string basePath)
	{
		if (resTag < 0 || basePath == null || basePath.Trim().Equals(string.Empty)) {
			return null;		
		}
        UnityEngine.Object res = LoadRes(basePath + resTag);
		if (res == null) {
            res = LoadRes(basePath + defaultResTag);
		}

		return res;
	}

    /// <summary>
    /// Uses the same fallback as GetRes, but loads straight from Resources and skips the prefab
    /// bundle.
    /// </summary>
    static UnityEngine.Sprite GetSpriteRes(int resTag, string basePath)
	{
		if (resTag < 0 || basePath == null || basePath.Trim().Equals(string.Empty)) {
			return null;		
		}

        UnityEngine.Sprite tex = UnityEngine.Resources.Load<UnityEngine.Sprite>(basePath + resTag);

		if (tex == null) {
            tex = UnityEngine.Resources.Load<UnityEngine.Sprite>(basePath + defaultResTag);
		}

		return tex;
	}
    /// <summary>
    /// Loads a sprite from the exact path, with no numeric default. Blank paths return null.
    /// </summary>
    public static UnityEngine.Sprite LoadSprite(string basePath)
    {
        if (basePath == null || basePath.Trim().Equals(string.Empty))
        {
            return null;
        }


        UnityEngine.Sprite tex = UnityEngine.Resources.Load<UnityEngine.Sprite>(basePath);
        


        if (tex == null)
        {
            tex = UnityEngine.Resources.Load<UnityEngine.Sprite>(basePath);
        }

        return tex;
    }
}
