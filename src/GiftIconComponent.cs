/*
 * Fills one gift icon widget: the border frame, the icon atlas and sprite, the name text and a
 * count label. The data overload forwards to the detailed overload and passes 0 as the count
 * unless showNum is true, which keeps the count hidden. The detailed overload sets both border
 * sprites from the mapped quality first. It then branches on propType and fusionType to pick the
 * icon atlas; card icons switch from border to border2.
 */
using UnityEngine;

public class GiftIconComponent : MonoBehaviour
{
    public UISprite border, border2, icon;
    public UILabel pname;
    public UISprite cardLeft;
    public UISprite sutraLeft;

    public UILabel count;
    /// <summary>
    ////设置图标
    /// </summary>
    /// <param name="">如果此属性为0，则不显示。</param>
    public void setIconInfo(GiftDetailInfoData data, bool showNum = false)
    {
        if (!showNum)
        {
            setIconInfo(data.name, data.mark, data.quality, data.propType, data.type, 0);
        }
        else
        {
            setIconInfo(data.name, data.mark, data.quality, data.propType, data.type, data.num);
        }
    }

    /// <summary>
    /// 设置图标
    /// </summary>
    public void setIconInfo(string name, int mark, int quality, int propType, int fusionType, int num = 0)
    {
        border.gameObject.SetActive(true);
        // When propType is 6, fusionType 1 shows cardLeft and fusionType 2 or 3 shows sutraLeft;
        // every other combination hides both. Only cardLeft is null-checked, so sutraLeft must be
        // assigned whenever cardLeft is.
        if (cardLeft != null)
        {
            cardLeft.gameObject.SetActive(propType == 6 && fusionType == 1);
            sutraLeft.gameObject.SetActive(propType == 6 && fusionType == 2 || propType == 6 && fusionType == 3);
        }
        SetSutraQualityAndName(quality, name);
        // Example: propType 6 with fusionType 2 takes the sutra branch. A propType outside 1 to 6,
        // or 6 with another fusionType, leaves the icon's previous atlas and sprite in place.
        if (propType == 1 || (propType == 6 && fusionType == 1))
        {
            border2.gameObject.SetActive(true);
            border.gameObject.SetActive(false);
            SetCardIcon(mark);
        }
        else if (propType == 2 || (propType == 6 && fusionType == 2))
        {
            SetSutraIcon(mark);
        }
        else if (propType == 3 || propType == 4 || propType == 5 || (propType == 6 && fusionType == 3))
        {
            SetPropIcon(mark);
        }


        // The text is always written, but the label is shown only for a positive count, so 0 and
        // negative values stay hidden.
        count.text = num.ToString();
        if (num > 0)
        {
            count.gameObject.SetActive(true);
        }
        else
        {
            count.gameObject.SetActive(false);
        }
    }

    public void isShowName(bool isShowName)
    {
        pname.gameObject.SetActive(isShowName);
    }

    public void SetNameColor(Color color)
    {
        pname.color = color;
    }

    private void SetSutraIcon(int symbol)
    {
        icon.atlas = Resources.Load<UIAtlas>("Art/IconAtlas/Sutras/SutraIconAtlas");
        icon.spriteName = symbol.ToString();
    }

    private void SetCardIcon(int mark)
    {
        icon.atlas = GameUtils.LoadCardIconAtlas(mark);
        // The sprite name is the prefix plus the mark, so mark 105 gives "CD_S_105". The atlas
        // comes from the same mark.
        icon.spriteName = "CD_S_" + mark;
    }

    private void SetPropIcon(int mark)
    {
        icon.atlas = Resources.Load<UIAtlas>("Art/IconAtlas/Props/PropsIconAtlas");
        icon.spriteName = mark.ToString();
    }

    /// <summary>
    /// SetSutraQualityAndName
    /// </summary>
    private void SetSutraQualityAndName(int quality, string nameVal)
    {
        // Both borders get the same name so whichever one is active matches the quality.
        quality = GameUtils.getQuality(quality);
        string spriteName = "UI_S_" + quality;
        border.spriteName = spriteName;
        border2.spriteName = spriteName;
        pname.text = nameVal;
    }
}
