/// <summary>
/// Java classes UnityCallJava calls into. The SDK's own Java side is not in src; the one Java
/// class the project names is Unity's player class.
/// </summary>
public class SDKCallbackMessage
{
    public const string SDK_JAVA_CLASS = "com.unity3d.player.UnityPlayer";
    public const string SDK_STATIC_JAVA_CLASS = "com.unity3d.player.UnityPlayer";
}
