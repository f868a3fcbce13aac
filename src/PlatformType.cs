/// <summary>
/// Holds the integer codes that select the SDK platform. SDKPlatformFactory switches on
/// GlobalConfig.loginPlatform against these codes, and the iOS adapters send a code as text with
/// their login request. Values below 100, from 100 up and from 200 up form separate groups, and a
/// few four-digit codes sit outside these ranges.
/// </summary>
public class PlatformType
{
    /// <summary>
    /// TYPE_DEBUG and TYPE_DY share the value 1, so a switch can list only one of them as a case
    /// label; the factory uses TYPE_DEBUG.
    /// </summary>
    public const int TYPE_DEBUG = 1;
    public const int TYPE_DY = 1;
    public const int TYPE_ALY = 2;
    /// <summary>
    /// DCNPlatform sets loginPlatform to this value, 3, after its login, and no factory case
    /// matches 3.
    /// </summary>
    public const int TYPE_DL = 3;
    public const int TYPE_UC = 4;
    public const int TYPE_KD = 6;
    public const int TYPE_IYY = 7;

    public const int TYPE_DOUYER = 100;
    public const int TYPE_KUGOU = 101;
    public const int TYPE_360 = 102;
    public const int TYPE_360_1 = 1021;
    public const int TYPE_HUAWEI = 103;
    public const int TYPE_WANDOUJIA = 104;
    public const int TYPE_BAIDU = 105;
    public const int TYPE_XIAOMI = 106;
    public const int TYPE_DANGLE = 107;
    public const int TYPE_OPPO = 108;
    public const int TYPE_ANZHI = 109;
    public const int TYPE_MUMAYI = 110;
    public const int TYPE_MEIZU = 111;
    public const int TYPE_4399 = 112;
    public const int TYPE_YINGYONGHUI = 113;
    public const int TYPE_AMIGO = 114;
    public const int TYPE_VIVO = 115;
    public const int TYPE_KUPAI = 116;
    public const int TYPE_LENOVO = 117;
    public const int TYPE_MIGU = 118;
    public const int TYPE_KAOPU = 119;
    public const int TYPE_KUAIWAN = 120;
    public const int TYPE_HTC = 125;
    public const int TYPE_AIYOUXI = 126;
    public const int TYPE_HAIMA = 127;
    public const int TYPE_MEITU = 128;
    public const int TYPE_YINGYONGBAO = 129;
    public const int TYPE_QQ = 1291;
    public const int TYPE_WEIXIN = 1292;


    public const int TYPE_KUAIYONG = 130;

    /// <summary>
    /// The iOS adapters pass these codes through ToString, so the server gets text such as "201".
    /// </summary>
    public const int TYPE_IOS_APPSTROE = 200;
    public const int TYPE_IOS_XY = 201;
    public const int TYPE_IOS_IAPPLE = 202;
    public const int TYPE_IOS_KUAIYONG = 203;
    public const int TYPE_IOS_ITOOLS = 204;
    public const int TYPE_IOS_HAIMA = 205;
    public const int TYPE_IOS_PP = 206;
    public const int TYPE_IOS_I4 = 207;
    public const int TYPE_IOS_91 = 208;
    public const int TYPE_IOS_LE8 = 209;

    // Enum-style names that the SDK adapters use, with the same values as the TYPE_* codes above.
    public const int UC = TYPE_UC;
    public const int sdk360 = TYPE_360;
    public const int SDK360_Sub = TYPE_360_1;
    public const int WanDouJia = TYPE_WANDOUJIA;
    public const int xiaomi = TYPE_XIAOMI;
    public const int Oppo = TYPE_OPPO;
    public const int MuMayi = TYPE_MUMAYI;
    public const int Platform4399 = TYPE_4399;
    public const int YingYongHui = TYPE_YINGYONGHUI;
    public const int Amigo = TYPE_AMIGO;
    public const int VIVO = TYPE_VIVO;
    public const int MiGu = TYPE_MIGU;
    public const int YingYongBao_QQ = TYPE_QQ;
    public const int YingYongBao_WX = TYPE_WEIXIN;
}
