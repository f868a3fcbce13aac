/*
 * Camera depth bounds for panels: normal panels start at 2, maximum 5.
 */
namespace ConfigConst {
    public class CameraDepth
    {
        //普通面板显示的初始层级
        public const int NOMAL_DEPTH = 2;
        public const int MAX_DEPTH =5;
    }
}
