/*
 * Integer card image ids keyed by name; the four values are not consecutive.
 */
using UnityEngine;

namespace TagConst
{
    public class CardImgTag
    {
        // 卡牌图片-毕曜
        public const int BI_YAO = 1;
        // 卡牌图片-赤冥
        public const int CHI_MING = 3;
        // 卡牌图片-赤邮
        public const int CHI_YOU = 5;
        // 卡牌图片-鼎昊
        public const int DING_HAO = 8;
    }
}
