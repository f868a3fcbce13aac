/*
 * Wraps a TCP socket and a Protocol object into a client that handles requests, responses and push
 * events. The constructor only stores host and port. init must run next: it blocks up to the
 * connect timeout while the socket connects, then builds the Protocol over that socket, after
 * which a connect overload starts the protocol. Each request is signed, given a rising id, timed
 * in requestTimeMap and registered with the EventManager, so processMessage can route the matching
 * response back and drop its timing entry; pushes are routed by route name instead.
 * pollTimeOutRequest expires stale timings, and disconnect or Dispose closes everything and raises
 * the disconnect event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using System.Security.Cryptography;
using System.Text;
using NetManager;

namespace Pomelo.DotNetClient
{
    public class PomeloClient:IDisposable
    {
        public delegate void TimerOutRequestCallBack();

        /// <summary>
        /// Invoked with no arguments once for each request that pollTimeOutRequest expires; when
        /// null it is skipped.
        /// </summary>
        public TimerOutRequestCallBack timeoutReqeustCallback;
        internal Action<SimpleJson.JsonObject> disconnectedDelegate;
        public const string EVENT_DISCONNECT = "disconnect";
        public const string EVENT_NOT_CONNECT = "notconnect";
        /// <summary>
        /// Measured in DateTime ticks of 100 ns, so 100000000 ticks is 10 seconds between sending a
        /// request and pollTimeOutRequest expiring it.
        /// </summary>
        private const int REQUEST_TIME_OUT = 100000000;
        private EventManager eventManager;
        private Socket socket;
        private Protocol protocol;
        private bool disposed;
        /// <summary>
        /// Starts at 1 and grows by one per request or requestByJsonStr call. It keys both
        /// requestTimeMap and the EventManager callback, so a response's id finds both.
        /// </summary>
        private uint reqId = 1;
        /// <summary>
        /// Send time in ticks for each outstanding request id. Entries leave on a response in
        /// processMessage or on expiry in pollTimeOutRequest, and init clears the map.
        /// </summary>
        private Dictionary<uint, long> requestTimeMap = new Dictionary<uint, long>();

        /// <summary>
        /// Signalled by ConnectCallback whether connecting succeeded or failed, which releases the
        /// wait in initClient.
        /// </summary>
        private ManualResetEvent TimeoutConnect = new ManualResetEvent(false);
        int timeoutConMSec = 10000;//10s连接超时
        string t_host;
        int t_port;
        /// <summary>
        /// Holds the latest request: kind 1 with a JsonObject from request, or kind 2 with a raw
        /// string from requestByJsonStr. Each new request overwrites it, and any response sets it
        /// to null.
        /// </summary>
        public ReRequestData requestData;
        public PomeloClient(string host, int port)
        {
            this.eventManager = new EventManager();
            t_host = host;
            t_port = port;
        }

        public void SetDisconnectDelegate(Action<SimpleJson.JsonObject> _delegate)
        {
            disconnectedDelegate = _delegate;
        }

        public void init()
        {
            // The socket must exist before the Protocol is built on it, so initClient runs first.
            // Clearing the timing map drops entries left over from an earlier connection.
            initClient(t_host, t_port);
            protocol = new Protocol(this, socket);
            requestTimeMap.Clear();
        }

        private void initClient(String host, int port)
        {
            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // host must be a numeric IP address literal. IPAddress.Parse throws FormatException
            // for anything else, and the SocketException handler below does not catch that.
            IPEndPoint iep = new IPEndPoint(IPAddress.Parse(host), port);

            try
            {
                this.socket.BeginConnect(iep, new AsyncCallback(ConnectCallback), this.socket);
                // Blocks the calling thread until ConnectCallback signals or the timeout passes.
                // On timeout the not-connected event fires and the socket is closed.
                if (!TimeoutConnect.WaitOne(timeoutConMSec, false))//超时连接
                {
                    eventManager.InvokeOnEvent(EVENT_NOT_CONNECT, null);
                    this.socket.Close();
                }
            }
            catch (SocketException ex)
            {
                GLogger.Log("=======CONNECT NOT======");
                eventManager.InvokeOnEvent(EVENT_NOT_CONNECT, null);
                Console.WriteLine(String.Format("unable to connect to server: {0}", ex.ToString()));
            }
        }

        private void ConnectCallback(IAsyncResult asyncresult)
        {
            Socket s = (Socket)asyncresult.AsyncState;

            try
            {
                // EndConnect throws if the connection failed, so the not-connected event is raised
                // from the callback thread.
                s.EndConnect(asyncresult);
            }
            catch (Exception e)
            {
                eventManager.InvokeOnEvent(EVENT_NOT_CONNECT, null);
                s.Close();
            }
            finally
            { 
                TimeoutConnect.Set();//释放当前阻塞
            }
            return;
        }


        public void connect()
        {
            protocol.start(null, null);
        }

        /// <summary>
        /// 连接开始
        /// </summary>
        /// <param name="user"></param>
        public void connect(SimpleJson.JsonObject user)
        {
            protocol.start(user, null);
        }

        public void connect(Action<SimpleJson.JsonObject> handshakeCallback)
        {
            protocol.start(null, handshakeCallback);
        }

        /// <summary>
        /// Unlike the other overloads, this one catches exceptions from starting the protocol and
        /// reports them as false.
        /// </summary>
        public bool connect(SimpleJson.JsonObject user, Action<SimpleJson.JsonObject> handshakeCallback)
        {
            try
            {
                protocol.start(user, handshakeCallback);
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
                return false;
            }
        }

        public void pollTimeOutRequest()
        {
            // The keys are copied into a list so that entries can be removed from the dictionary
            // during the loop.
            List<uint> keys = new List<uint>(requestTimeMap.Keys);
            for (int i = keys.Count - 1; i >= 0; i--)
            {
                uint key = keys[i];
                if(!requestTimeMap.ContainsKey(key))
                    continue;

                long reqTime = requestTimeMap[key];
                // Example: a request sent 12 s ago has a tick gap of 120000000, which is above the
                // limit, so it is removed and the timeout callback runs once for it.
                if (DateTime.Now.Ticks - reqTime > REQUEST_TIME_OUT)
                {
                    keys.RemoveAt(i);
                    requestTimeMap.Remove(key);
                    if (timeoutReqeustCallback != null)
                    {
                        timeoutReqeustCallback();
                    }
                }
            }
        }

        public void request(string route, Action<SimpleJson.JsonObject> action)
        {
            request(route, new SimpleJson.JsonObject(), action);
        }

        /// <summary>
        /// 请求路由
        /// </summary>
        /// <param name="route">管道名称:模块名+函数</param>
        /// <param name="msg">传输的消息 SimpleJson.JsonObject</param>
        /// <param name="action">回调函数 Action<SimpleJson.JsonObject</param>
        public void request(string route, SimpleJson.JsonObject msg, Action<SimpleJson.JsonObject> action)
        {
            requestData = new ReRequestData(1, route, msg, string.Empty, action);
            MD5 md5 = new MD5CryptoServiceProvider();
            string sourceStr = msg.ToString() + GlobalConfig.KEY + GlobalConfig.randomNum;
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sourceStr));
            // The digest covers msg before random and mm are added, plus the shared key and the
            // random number. BitConverter gives dash-separated uppercase hex pairs, so removing
            // the dashes leaves a 32-character string.
            sourceStr = BitConverter.ToString(hash).Replace("-", string.Empty);
			
            msg["random"] = GlobalConfig.randomNum;
            msg["mm"] = sourceStr;
            GLogger.Log("  RequestRoute:"+route+ "=== requestData==" + msg.ToString());
            // Timing, callback registration and sending all use the current reqId. It is only
            // advanced after the send, so all three share the same id.
            requestTimeMap.Add(this.reqId, System.DateTime.Now.Ticks);
            this.eventManager.AddCallBack(this.reqId, action);
            this.protocol.send(route, this.reqId, msg);
            this.reqId += 1;
        }
		
		/// <summary>
		/// 请求路由
		/// </summary>
		/// <param name="route">管道名称:模块名+函数</param>
		/// <param name="msg">传输的消息 JSON字符串</param>
		/// <param name="action">回调函数 Action<SimpleJson.JsonObject</param>
		public void requestByJsonStr(string route, string msg, Action<SimpleJson.JsonObject> action)
		{
			requestData = new ReRequestData(2, route,(SimpleJson.JsonObject) null, msg, action);
			MD5 md5 = new MD5CryptoServiceProvider();
			string sourceStr = msg.ToString() + GlobalConfig.KEY + GlobalConfig.randomNum;
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sourceStr));
			sourceStr = BitConverter.ToString(hash).Replace("-", string.Empty);
			// The fields are spliced in as text before the last closing brace, so msg must be a
			// JSON object string. Without a brace, LastIndexOf gives -1 and Insert throws
			// ArgumentOutOfRangeException.
			string randomStr = ",\"random\":\"" + GlobalConfig.randomNum+ "\",\"mm\":\""+sourceStr+ "\"";
			string msg1 = msg.Insert(msg.LastIndexOf("}"), randomStr);
			GLogger.Log(" RequestRoute:"+route+ "=== requestData==" + msg1.ToString());
			requestTimeMap.Add(this.reqId, System.DateTime.Now.Ticks);
			this.eventManager.AddCallBack(this.reqId, action);
			this.protocol.sendByJsonStr(route, this.reqId, msg1);
			this.reqId += 1;
		}

        public void notify(string route, SimpleJson.JsonObject msg)
        {
            // Sent without an id, so no callback or timing entry is recorded for it.
            protocol.send(route, msg);
        }

        public void on(string eventName, Action<SimpleJson.JsonObject> action)
        {
            eventManager.AddOnEvent(eventName, action);
        }

        public void removeEvent(string eventName)
        {
            eventManager.RemoveOnEvent(eventName);
        }

        internal void processMessage(Message msg)
        {
            if (msg == null)
                return;

            if (msg.type == MessageType.MSG_RESPONSE)
            {
                // The callback is found by the id given at request time.
                eventManager.InvokeCallBack(msg.id, msg.data);
                requestData = null;
                if(requestTimeMap.ContainsKey(msg.id))
                    requestTimeMap.Remove(msg.id);
            }
            else if (msg.type == MessageType.MSG_PUSH)
            {
                GLogger.Log(msg.route+"=======processMessage======" + msg.type+"===="+msg.data);
                // Pushes carry no id; handlers registered through on are found by route name.
                eventManager.InvokeOnEvent(msg.route, msg.data);
            }
        }

        public void disconnect()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated disconnect or Dispose calls do nothing, so the disconnect
            // event fires at most once.
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                protocol.close();

                // Shutdown can throw on a socket that never connected or is already closed. The
                // error is ignored, and the finally block still marks the client disposed and
                // raises the disconnect event.
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                }
                catch (Exception e)
                {
                }
                finally
                {
                    disposed = true;
                    eventManager.InvokeOnEvent(EVENT_DISCONNECT, null);
                }
            }
        }
    }

}
