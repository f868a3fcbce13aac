/// <summary>
/// Keeps one observer delegate on a shared instance. PostNotification invokes it if set.
/// RemoveObserver drops every subscriber at once, since handlers combined with += share the one
/// field.
/// </summary>
public class NotificationManager
{
    public delegate void ObserverDelegate();
    public static NotificationManager instance;

    public ObserverDelegate observerDelegate;
    public NotificationManager()
    {
    }

    public static NotificationManager GetInstance()
    {
        if (instance == null)
        {
            instance = new NotificationManager();
        }
        return instance;
    }

    public void RemoveObserver()
    {
        if (observerDelegate != null)
        {
            observerDelegate = null;
        }
    }

    public void PostNotification()
    {
        if (observerDelegate != null)
        {
            observerDelegate();
        }
    }
}
