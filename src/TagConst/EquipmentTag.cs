/*
 * String names of three test equipment kinds, each equal to its constant name without the
 * underscore.
 */
using UnityEngine;

namespace TagConst
{
    public class EquipmentTag
    {
        //道具种类-测试道具1
        public const string TestEquip_1 = "TestEquip1";
        //道具种类-测试道具2
        public const string TestEquip_2 = "TestEquip2";
        //道具种类-测试道具3
        public const string TestEquip_3 = "TestEquip3";
    }
}
