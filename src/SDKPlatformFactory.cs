/*
 * Creates and caches the single SDK adapter the game uses. Awake stores the component in a static
 * field that GetInstance returns, so GetInstance gives null until Awake has run, and the last
 * factory to wake is the one returned. On the first call, GetSDKPlatform adds an adapter component
 * to the factory's own GameObject, chosen by GlobalConfig.loginPlatform, and returns that same
 * instance afterwards. Codes without a case leave the field null and make the method return null,
 * and it tries again on the next call.
 */
using UnityEngine;

public class SDKPlatformFactory : MonoBehaviour
{
    private static SDKPlatformFactory instance;
    /// <summary>
    /// Null until a matching case runs; once set, every later GetSDKPlatform call returns it
    /// unchanged, even if loginPlatform changes.
    /// </summary>
    private BaseSDKPlatform sdk;


    void Awake()
    {
        instance = this;
    }

    public static SDKPlatformFactory GetInstance()
    {
        return instance;
    }

    public BaseSDKPlatform GetSDKPlatform()
    {
        // The cache check comes first, so at most one adapter component is added per factory once
        // a case has matched.
        if (sdk != null)
        {           
            return sdk;
        }
        // loginPlatform must hold its final value before the first call; for example 201 adds
        // IOSXYSDKPlatform, while 1 adds DebugSDKPlatform.
        switch (GlobalConfig.loginPlatform)
        {

            // TYPE_DEBUG is 1, the same value as TYPE_DY, so this case also serves TYPE_DY.
            case PlatformType.TYPE_DEBUG:
                sdk = this.gameObject.AddComponent<DebugSDKPlatform>();
                break;
            case PlatformType.TYPE_UC:
                sdk = this.gameObject.AddComponent<UCSDKPlatform>();
                break;
            case PlatformType.TYPE_KUGOU:
                sdk = this.gameObject.AddComponent<KuGouSDKPlatform>();
                break;
            case PlatformType.TYPE_360:
                sdk = this.gameObject.AddComponent<SDK360Platform>();
                break;
            // TYPE_360_1 is 1021, a code separate from TYPE_360's 102, and it gets its own
            // adapter.
            case PlatformType.TYPE_360_1:
                sdk = this.gameObject.AddComponent<SDK360SubPlatform>();
                break;
            case PlatformType.TYPE_HUAWEI:
                sdk = this.gameObject.AddComponent<HuaWeiSDKPlatform>();
                break;
            case PlatformType.TYPE_WANDOUJIA:
                sdk = this.gameObject.AddComponent<WanDouJiaSDKPlatform>();
                break;
            case PlatformType.TYPE_BAIDU:
                sdk = this.gameObject.AddComponent<BaiDuSDKPlatform>();
                break;
            case PlatformType.TYPE_XIAOMI:
                sdk = this.gameObject.AddComponent<XiaoMiSDKPlatform>();
                break;
            case PlatformType.TYPE_DANGLE:
                sdk = this.gameObject.AddComponent<DangLeSDKPlatform>();
                break;
            case PlatformType.TYPE_OPPO:
                sdk = this.gameObject.AddComponent<SDKOppoPlatform>();
                break;
            case PlatformType.TYPE_ANZHI:
                sdk = this.gameObject.AddComponent<AnZhiSDKPlatform>();
                break;
            case PlatformType.TYPE_MUMAYI:
                sdk = this.gameObject.AddComponent<MuMayiSDKPlatform>();
                break;
            case PlatformType.TYPE_MEIZU:
                sdk = this.gameObject.AddComponent<MeiZuSDKPlatform>();
                break;
            case PlatformType.TYPE_4399:
                sdk = this.gameObject.AddComponent<SDK4399Platform>();
                break;
            case PlatformType.TYPE_YINGYONGHUI:
                sdk = this.gameObject.AddComponent<YingYongHuiSDKPlatform>();
                break;
            case PlatformType.TYPE_AMIGO:
                sdk = this.gameObject.AddComponent<SDKAmigoPlatform>();
                break;
            case PlatformType.TYPE_VIVO:
                sdk = this.gameObject.AddComponent<VivoSDKPlatform>();
                break;
            case PlatformType.TYPE_KUPAI:
                sdk = this.gameObject.AddComponent<KuPaiSDKPlatform>();
                break;
            case PlatformType.TYPE_LENOVO:
                sdk = this.gameObject.AddComponent<LenovoSDKPlatform>();
                break;
            case PlatformType.TYPE_MIGU:
                sdk = this.gameObject.AddComponent<MiGuSDKPlatform>();
                break;
            case PlatformType.TYPE_KAOPU:
                sdk = this.gameObject.AddComponent<KaoPuSDKPlatform>();
                break;
            case PlatformType.TYPE_KUAIWAN:
                sdk = this.gameObject.AddComponent<KuaiWanSDKPlatform>();
                break;
            // Android KuaiYong, code 130, takes KuaiYongAndroidSDKPlatform; the iOS code 203 below
            // takes KuaiYongSDKPlatform.
            case PlatformType.TYPE_KUAIYONG:
                sdk = this.gameObject.AddComponent<KuaiYongAndroidSDKPlatform>();
                break;
            case PlatformType.TYPE_HTC:
                sdk = this.gameObject.AddComponent<HTCSDKPlatform>();
                break;
            case PlatformType.TYPE_AIYOUXI:
                sdk = this.gameObject.AddComponent<AiYouXiSDKPlatform>();
                break;
            // Code 127 picks the Android HaiMa adapter; TYPE_IOS_HAIMA, 205, picks
            // HaiMaIOSSDKPlatform further down.
            case PlatformType.TYPE_HAIMA:
                sdk = this.gameObject.AddComponent<HaiMaSDKPlatform>();
                break;
            case PlatformType.TYPE_MEITU:
                sdk = this.gameObject.AddComponent<MeiTuSDKPlatform>();
                break;
            // Only TYPE_YINGYONGBAO, 129, has a case; TYPE_QQ 1291 and TYPE_WEIXIN 1292 fall to
            // default.
            case PlatformType.TYPE_YINGYONGBAO:
                sdk = this.gameObject.AddComponent<YingYongBaoSDKPlatform>();
                break;

            // From here on, the 200-range iOS codes map to the BaseIOSSDKPlatform subclasses.
            case PlatformType.TYPE_IOS_APPSTROE:
                sdk = this.gameObject.AddComponent<AppStoreSDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_XY:
                sdk = this.gameObject.AddComponent<IOSXYSDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_IAPPLE:
                sdk = this.gameObject.AddComponent<IAppleSDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_KUAIYONG:
                sdk = this.gameObject.AddComponent<KuaiYongSDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_ITOOLS:
                sdk = this.gameObject.AddComponent<IToolsSDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_HAIMA:
                sdk = this.gameObject.AddComponent<HaiMaIOSSDKPlatform>();
                break;

            case PlatformType.TYPE_IOS_PP:
                sdk = this.gameObject.AddComponent<PPSDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_I4:
                sdk = this.gameObject.AddComponent<I4SDKPlatform>();
                break;
            case PlatformType.TYPE_IOS_91:
                sdk = this.gameObject.AddComponent<SDK91Platform>();
                break;
            case PlatformType.TYPE_IOS_LE8:
                sdk = this.gameObject.AddComponent<Le8SDKPlatform>();
                break;
                
            // Codes without a case, such as TYPE_ALY (2), TYPE_DL (3), TYPE_KD (6) or TYPE_DOUYER
            // (100), leave sdk null, so null is returned and the switch runs again on the next
            // call.
            default:
                break;
        }
        return sdk;
    }
}
