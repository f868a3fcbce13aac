using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LitJson;
using SimpleJson;
using Pomelo.DotNetClient;

/// <summary>
/// Singleton around the Pomelo client: connects to the server list or a game server, sends requests and
/// hands replies and pushes to the callers as EventBase{eventName = route, eventValue = CommonResult&lt;T&gt;}
/// through EventDispatcher, so they run on the main thread.
/// </summary>
public class ConnectionManager
{
    private const string TIME_OUT_EVENT = "requestTimeout";
    private const string RECONNECTED_EVENT = "reconnected";

    private static ConnectionManager instance;

    public int serverNumber;

    /// <summary>
    /// Set by the login; called (main thread) when a connection that dropped while logged in is back.
    /// </summary>
    public Action reconnectLogin;

    private PomeloClient pclient;
    // True from the handshake until the connection is closed; requests time out only meanwhile.
    private volatile bool connected;
    // The request that a drop or a timeout left unanswered, for ReRequest.
    private ReRequestData reRequestData;
    // Push routes registered on this connection: each login registers its own, so a new connection drops them.
    private List<string> pushRoutes = new List<string>();
    // Held so that the timeout poll is not collected.
    private Timer timeoutTimer;

    private ConnectionManager()
    {
        EventDispatcher dispatcher = EventDispatcher.GetInstance();
        dispatcher.RegistConstRoute(PomeloClient.EVENT_NOT_CONNECT);
        dispatcher.RegistEventListener(PomeloClient.EVENT_NOT_CONNECT, ShowNotConnect);
        dispatcher.RegistConstRoute(PomeloClient.EVENT_DISCONNECT);
        dispatcher.RegistEventListener(PomeloClient.EVENT_DISCONNECT, ShowDisconnect);
        dispatcher.RegistConstRoute(TIME_OUT_EVENT);
        dispatcher.RegistEventListener(TIME_OUT_EVENT, ShowTimeout);
        dispatcher.RegistConstRoute(RECONNECTED_EVENT);
        dispatcher.RegistEventListener(RECONNECTED_EVENT, OnReconnected);
        timeoutTimer = new Timer(PollTimeOut, null, 1000, 1000);
    }

    public static ConnectionManager GetInstance()
    {
        if (instance == null)
        {
            instance = new ConnectionManager();
        }
        return instance;
    }

    /// <summary>
    /// Chooses the server; with reconnect the current connection is dropped so the next connect starts anew.
    /// </summary>
    public void SetServerNumber(int serverNumber, bool reconnect)
    {
        this.serverNumber = serverNumber;
        if (reconnect)
        {
            Disconnect();
        }
    }

    /// <summary>
    /// Connects to the server list entry host; onResult gets whether the handshake succeeded.
    /// </summary>
    public void InitServerList(Action<bool> onResult)
    {
        ConnectServer(ServerListServer.ROOT_HOST, ServerListServer.ROOT_POST, onResult);
    }

    /// <summary>
    /// Connects to the game server chosen by serverNumber. A successful handshake reports on the socket thread.
    /// </summary>
    public void Connect(Action<bool> onResult)
    {
        ServerInfo serverInfo = ServerList.GetServerInfo(serverNumber);
        ConnectServer(serverInfo.host, serverInfo.port, onResult);
    }

    public void RequestData<T>(string route, JsonObject msg, EventDispatcher.EventCallback callback)
    {
        Request<T>(route, callback, delegate(PomeloClient client, Action<JsonObject> reply) { client.request(route, msg, reply); });
    }

    public void RequestDataByJsonStr<T>(string route, string msg, EventDispatcher.EventCallback callback)
    {
        Request<T>(route, callback, delegate(PomeloClient client, Action<JsonObject> reply) { client.requestByJsonStr(route, msg, reply); });
    }

    // The reply reaches callback as CommonResult<T> through the dispatcher's tick.
    private void Request<T>(string route, EventDispatcher.EventCallback callback, Action<PomeloClient, Action<JsonObject>> send)
    {
        GLogger.Log("RequestData " + route);
        EventDispatcher.GetInstance().RegistEventListener(route, callback);
        PomeloClient client = pclient;
        lock (client)
        {
            send(client, delegate(JsonObject data) { DispatchResult<T>(route, data); });
        }
    }

    public void ReceivePushMsg<T>(string route, EventDispatcher.EventCallback callback)
    {
        GLogger.Log("ReceivePushMsg " + route);
        EventDispatcher.GetInstance().RegistConstRoute(route);
        EventDispatcher.GetInstance().RegistEventListener(route, callback);
        pushRoutes.Add(route);
        pclient.on(route, delegate(JsonObject data) { DispatchResult<T>(route, data); });
    }

    /// <summary>
    /// Sends again the request that a dropped connection or a timeout left unanswered.
    /// </summary>
    public void ReRequest()
    {
        ReRequestData data = reRequestData;
        reRequestData = null;
        if (data == null)
        {
            return;
        }
        GLogger.Log("ReRequest " + data.route);
        PomeloClient client = pclient;
        lock (client)
        {
            if (data.type == 1)
            {
                // request() added the signature fields to this message: it is signed anew.
                data.jsonData.Remove("random");
                data.jsonData.Remove("mm");
                client.request(data.route, data.jsonData, data.eventCallback);
            }
            else
            {
                client.requestByJsonStr(data.route, data.jsonDataStr, data.eventCallback);
            }
        }
    }

    /// <summary>
    /// Drops the connection on purpose: no disconnect alert, and no automatic login again.
    /// </summary>
    public void ReLoginAndDisconnect()
    {
        GLogger.Log("ReLoginAndDisconnect");
        reconnectLogin = null;
        Disconnect();
    }

    private void Disconnect()
    {
        connected = false;
        foreach (string route in pushRoutes)
        {
            EventDispatcher.GetInstance().RemoveEventListener(route);
        }
        pushRoutes.Clear();
        PomeloClient client = pclient;
        if (client != null)
        {
            client.removeEvent(PomeloClient.EVENT_DISCONNECT);
            client.disconnect();
        }
    }

    private void ConnectServer(string host, int port, Action<bool> onResult)
    {
        Disconnect();
        GLogger.Log("Connect " + host + ":" + port);
        PomeloClient client;
        try
        {
            client = new PomeloClient(ToIp(host), port);
            client.timeoutReqeustCallback = delegate() { OnRequestTimeout(client); };
            client.on(PomeloClient.EVENT_NOT_CONNECT, delegate(JsonObject msg) { OnNotConnect(); });
            client.on(PomeloClient.EVENT_DISCONNECT, delegate(JsonObject msg) { OnDisconnect(client); });
            client.init();
        }
        catch (Exception e)
        {
            GLogger.LogError("Connect " + host + ":" + port + " " + e.Message);
            onResult(false);
            return;
        }
        pclient = client;
        bool started = client.connect(null, delegate(JsonObject reply)
        {
            bool isSuc = reply != null && reply.ContainsKey("code") && "200" == reply["code"].ToString();
            GLogger.Log("Handshake " + host + ":" + port + " " + reply);
            connected = isSuc;
            onResult(isSuc);
        });
        if (!started)
        {
            onResult(false);
        }
    }

    // The host is a full domain name or an address; PomeloClient takes an IPv4 address.
    private static string ToIp(string host)
    {
        foreach (IPAddress address in Dns.GetHostAddresses(host))
        {
            if (address.AddressFamily == AddressFamily.InterNetwork)
            {
                return address.ToString();
            }
        }
        return host;
    }

    // Socket thread: {"code":...,"data":...} -> CommonResult<T>; a numeric code is read as its string.
    private void DispatchResult<T>(string route, JsonObject data)
    {
        GLogger.Log("Receive " + route);
        CommonResult<T> result = null;
        try
        {
            JsonData reply = JsonMapper.ToObject(data.ToString());
            if (reply.ContainsKey("code") && reply["code"] != null)
            {
                reply["code"] = reply["code"].ToString();
            }
            result = JsonMapper.ToObject<CommonResult<T>>(reply.ToJson());
        }
        catch (Exception e)
        {
            GLogger.LogError("Receive " + route + " " + e.Message);
        }
        EventDispatcher.GetInstance().DispatchEvent(route, result);
    }

    // Timer thread.
    private void PollTimeOut(object state)
    {
        PomeloClient client = pclient;
        if (!connected || client == null)
        {
            return;
        }
        lock (client)
        {
            client.pollTimeOutRequest();
        }
    }

    private void OnRequestTimeout(PomeloClient client)
    {
        GLogger.Log("Request time out");
        reRequestData = client.requestData;
        EventDispatcher.GetInstance().DispatchEvent(TIME_OUT_EVENT, null);
    }

    private void OnNotConnect()
    {
        GLogger.Log("Not connected");
        EventDispatcher.GetInstance().DispatchEvent(PomeloClient.EVENT_NOT_CONNECT, null);
    }

    // The connection dropped by itself (socket closed, heartbeat timeout, kick).
    private void OnDisconnect(PomeloClient client)
    {
        GLogger.Log("Disconnected");
        connected = false;
        reRequestData = client.requestData;
        EventDispatcher.GetInstance().DispatchEvent(PomeloClient.EVENT_DISCONNECT, null);
    }

    // Main thread from here on.
    private void ShowNotConnect(EventBase eb)
    {
        ShowConnectionAlert(CNString.NOT_CONNECT);
    }

    private void ShowDisconnect(EventBase eb)
    {
        ShowConnectionAlert(CNString.DIS_CONNECT);
    }

    // Logged in: retry connects and logs in again, cancel goes back to login. Otherwise a notice.
    private void ShowConnectionAlert(string msg)
    {
        if (reconnectLogin == null)
        {
            AlertConfirmController.GetInstance().pushAlertMsg(msg, null, null, null, true, null);
        }
        else
        {
            AlertConfirmController.GetInstance().pushAlertMsg(msg, Reconnect, CNString.RECONNECT, CNString.REFUSE, false, null);
        }
    }

    // Retry sends the request again to the same caller; cancel drops its caller, first in its route's queue.
    private void ShowTimeout(EventBase eb)
    {
        ReRequestData data = reRequestData;
        AlertConfirmController.GetInstance().pushAlertMsg(CNString.TIME_OUT_REQUEST, delegate(bool isOk)
        {
            if (isOk)
            {
                ReRequest();
            }
            else if (data != null)
            {
                EventDispatcher.GetInstance().RemoveOldestListener(data.route);
            }
        }, CNString.RECONNECT, CNString.REFUSE, false, null);
    }

    private void Reconnect(bool isOk)
    {
        if (!isOk)
        {
            GameUtils.GoToLogin();
            return;
        }
        Connect(delegate(bool isSuc)
        {
            if (isSuc)
            {
                EventDispatcher.GetInstance().DispatchEvent(RECONNECTED_EVENT, null);
            }
        });
    }

    private void OnReconnected(EventBase eb)
    {
        if (reconnectLogin != null)
        {
            reconnectLogin();
        }
    }
}
