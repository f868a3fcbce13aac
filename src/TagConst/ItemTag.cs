/*
 * String names of three test item kinds, each equal to its constant name without the underscore.
 */
using UnityEngine;


namespace TagConst
{
    public class ItemTag
    {

        //道具种类-测试道具1
        public const string TestItem_1 = "TestItem1";
        //道具种类-测试道具2
        public const string TestItem_2 = "TestItem2";
        //道具种类-测试道具3
        public const string TestItem_3 = "TestItem3";
    }
}
