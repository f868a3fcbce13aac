// Stand-in for the Pomelo .NET client's Protocol: handshake, heartbeat, package and message coding (messages are JSON, routes uncompressed).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    public class Protocol
    {
        // Set by LocalResourceManager from the downloaded proto file; messages here are JSON, so it is only kept.
        public static JsonObject protoBuffJson;

        private const int PKG_HANDSHAKE = 1;
        private const int PKG_HANDSHAKE_ACK = 2;
        private const int PKG_HEARTBEAT = 3;
        private const int PKG_DATA = 4;
        private const int PKG_KICK = 5;

        private PomeloClient pc;
        private Transporter transporter;
        private Action<JsonObject> handshakeCallback;
        private Dictionary<uint, string> routeMap = new Dictionary<uint, string>();
        private volatile bool working;
        private int closed;
        private Timer heartbeatTimer;
        private long heartbeatTimeoutTicks;
        private long lastReceiveTicks;

        public Protocol(PomeloClient pc, Socket socket)
        {
            this.pc = pc;
            transporter = new Transporter(socket, processPackage, onDisconnect);
        }

        // Sends the handshake; the callback gets the server's handshake reply once the ack is sent.
        public void start(JsonObject user, Action<JsonObject> callback)
        {
            handshakeCallback = callback;
            JsonObject sys = new JsonObject();
            sys["type"] = "unity-socket";
            sys["version"] = "0.3.0";
            JsonObject msg = new JsonObject();
            msg["sys"] = sys;
            msg["user"] = user != null ? user : new JsonObject();
            // Sent before the reading starts, so an unconnected socket throws here to the caller.
            transporter.send(PKG_HANDSHAKE, Encoding.UTF8.GetBytes(msg.ToString()));
            transporter.start();
        }

        public void send(string route, JsonObject msg)
        {
            sendMessage(MessageType.MSG_NOTIFY, 0, route, msg.ToString());
        }

        public void send(string route, uint id, JsonObject msg)
        {
            sendMessage(MessageType.MSG_REQUEST, id, route, msg.ToString());
        }

        public void sendByJsonStr(string route, uint id, string msg)
        {
            sendMessage(MessageType.MSG_REQUEST, id, route, msg);
        }

        public void close()
        {
            Interlocked.Exchange(ref closed, 1);
            working = false;
            if (heartbeatTimer != null)
                heartbeatTimer.Dispose();
        }

        // Message: flag (type << 1), id as varint for requests, route as length byte + UTF-8, JSON body.
        private void sendMessage(MessageType type, uint id, string route, string body)
        {
            // As the Pomelo client does: nothing is sent before the handshake or after close.
            if (!working)
                return;
            List<byte> bytes = new List<byte>();
            bytes.Add((byte)((int)type << 1));
            if (type == MessageType.MSG_REQUEST)
            {
                lock (routeMap)
                {
                    routeMap[id] = route;
                }
                uint n = id;
                while (n >= 0x80)
                {
                    bytes.Add((byte)((n & 0x7f) | 0x80));
                    n >>= 7;
                }
                bytes.Add((byte)n);
            }
            byte[] routeBytes = Encoding.UTF8.GetBytes(route);
            bytes.Add((byte)routeBytes.Length);
            bytes.AddRange(routeBytes);
            bytes.AddRange(Encoding.UTF8.GetBytes(body));
            transporter.send(PKG_DATA, bytes.ToArray());
        }

        // Socket thread.
        private void processPackage(int type, byte[] body)
        {
            lastReceiveTicks = DateTime.Now.Ticks;
            if (type == PKG_HANDSHAKE)
            {
                processHandshake(ParseJson(body, 0));
            }
            else if (type == PKG_DATA && working)
            {
                Message msg = decodeMessage(body);
                // PomeloClient's request bookkeeping is also touched by the requesting thread.
                lock (pc)
                {
                    pc.processMessage(msg);
                }
            }
            else if (type == PKG_KICK)
            {
                JsonObject reason = ParseJson(body, 0);
                GLogger.Log("Pomelo kick: " + reason);
                if (pc.disconnectedDelegate != null)
                    pc.disconnectedDelegate(reason);
                onDisconnect();
            }
            // A heartbeat only refreshes lastReceiveTicks.
        }

        /// <summary>
        /// Unlike the Pomelo client, which rejects a handshake reply that lacks code 200 or a sys
        /// object, this stub accepts any reply and runs no heartbeat when the reply gives none.
        /// </summary>
        private void processHandshake(JsonObject reply)
        {
            int heartbeat = 0;
            object sys;
            if (reply.TryGetValue("sys", out sys) && sys is JsonObject && ((JsonObject)sys).ContainsKey("heartbeat"))
                heartbeat = Convert.ToInt32(((JsonObject)sys)["heartbeat"]);
            transporter.send(PKG_HANDSHAKE_ACK, new byte[0]);
            working = true;
            if (heartbeat > 0)
            {
                heartbeatTimeoutTicks = 2L * heartbeat * TimeSpan.TicksPerSecond;
                heartbeatTimer = new Timer(Heartbeat, null, heartbeat * 1000, heartbeat * 1000);
            }
            if (handshakeCallback != null)
                handshakeCallback(reply);
        }

        // Timer thread: no package for two intervals means the server is gone.
        private void Heartbeat(object state)
        {
            if (DateTime.Now.Ticks - lastReceiveTicks > heartbeatTimeoutTicks)
            {
                GLogger.Log("Pomelo heartbeat timeout");
                onDisconnect();
                return;
            }
            try
            {
                transporter.send(PKG_HEARTBEAT, new byte[0]);
            }
            catch (Exception)
            {
                onDisconnect();
            }
        }

        private Message decodeMessage(byte[] body)
        {
            int offset = 1;
            MessageType type = (MessageType)((body[0] >> 1) & 0x7);
            uint id = 0;
            string route = null;
            if (type == MessageType.MSG_REQUEST || type == MessageType.MSG_RESPONSE)
            {
                int length;
                id = Pomelo.Protobuf.Decoder.decodeUInt32(offset, body, out length);
                offset += length;
            }
            if (type == MessageType.MSG_RESPONSE)
            {
                lock (routeMap)
                {
                    routeMap.TryGetValue(id, out route);
                    routeMap.Remove(id);
                }
            }
            else
            {
                int length = body[offset];
                route = Encoding.UTF8.GetString(body, offset + 1, length);
                offset += 1 + length;
            }
            return new Message(type, id, route, ParseJson(body, offset));
        }

        private static JsonObject ParseJson(byte[] body, int offset)
        {
            if (body.Length <= offset)
                return null;
            return (JsonObject)SimpleJson.SimpleJson.DeserializeObject(Encoding.UTF8.GetString(body, offset, body.Length - offset));
        }

        // The connection dropped (socket closed, heartbeat timeout, kick): once, unless closed already.
        private void onDisconnect()
        {
            if (Interlocked.Exchange(ref closed, 1) == 0)
            {
                GLogger.Log("Pomelo connection lost");
                pc.disconnect();
            }
        }
    }
}
