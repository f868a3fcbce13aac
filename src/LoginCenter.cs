public class LoginCenter
{
    /// <summary>
    /// Platform id sent at login by the SDK adapters: the PlatformType code that
    /// SDKPlatformFactory picks each adapter by (the _176 / _168 suffixes are not ids).
    /// </summary>
    public enum LANDING_SDKSYSTEM
    {
        KUGOU_WAN = PlatformType.TYPE_KUGOU,
        HuaWei_176 = PlatformType.TYPE_HUAWEI,
        BAIDU_WAN = PlatformType.TYPE_BAIDU,
        DANGLE_WAN = PlatformType.TYPE_DANGLE,
        ANZHI_WAN = PlatformType.TYPE_ANZHI,
        MEIZU_168 = PlatformType.TYPE_MEIZU,
        KUPAI_WAN = PlatformType.TYPE_KUPAI,
        LENOVO_WAN = PlatformType.TYPE_LENOVO,
        KAOPU_WAN = PlatformType.TYPE_KAOPU,
        KUAIWAN_WAN = PlatformType.TYPE_KUAIWAN,
        HTC_WAN = PlatformType.TYPE_HTC,
        AIYOUXI_WAN = PlatformType.TYPE_AIYOUXI,
        HAIMA_WAN = PlatformType.TYPE_HAIMA,
        MEITU_WAN = PlatformType.TYPE_MEITU,
        KUAIYONG_WAN = PlatformType.TYPE_KUAIYONG,
    }
}
