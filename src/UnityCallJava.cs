/*
 * Calls Android Java methods from Unity. It can call a static method on a named class, or an
 * instance method on that class's static currentActivity object. The two-argument overloads fill
 * in the class name from SDKCallbackMessage constants.
 */
using UnityEngine;

public class UnityCallJava
{
    public UnityCallJava()
    {
    }
    public static void callStaticSdkApi(string apiName, params object[] args)
    {
        Debug.Log("Unity3D calls static " + apiName + " calling...");
        // Forwards to the overload that takes an explicit class name, using the default static SDK
        // class.
        callStaticSdkApi(apiName, SDKCallbackMessage.SDK_STATIC_JAVA_CLASS, args);
    }
    ///redirect
    public static void callSdkApi(string apiName, params object[] args)
    {
        Debug.Log("Unity3D callSdkApi" + apiName + " calling...");
        callSdkApi(apiName, SDKCallbackMessage.SDK_JAVA_CLASS, args);
    }
    ///static         
    public static void callStaticSdkApi(string apiName, string javaClassName, params object[] args)
    {
        Debug.Log("Unity3D static  " + apiName + " calling...");

        try
        {
            // The using block releases the Java class reference after the single call.
            using (AndroidJavaClass jc = new AndroidJavaClass(javaClassName))
            {
                jc.CallStatic(apiName, args);
            }
        }
        catch (System.Exception e)
        {
            // Any exception, from class lookup or the call itself, is logged and swallowed, so
            // callers get no failure signal.
            Debug.LogError("callSdkApi static error: " + javaClassName + " can't find!" + e.Message);
        }
    }

    ///call
    public static void callSdkApi(string apiName, string javaClassName, params object[] args)
    {
        Debug.Log("Unity3D " + apiName + " calling...");

        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass(javaClassName))
            {
                // Reads the class's static currentActivity field and calls the method on that
                // object. The object is released afterwards.
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(apiName, args);
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("callSdkApi error: " + javaClassName + " can't find!" + e.Message);
        }
    }


}
