// Stand-in for the Pomelo .NET client's Transporter: reads packages off the socket on a background thread, writes them.
using System;
using System.Net.Sockets;
using System.Threading;

namespace Pomelo.DotNetClient
{
    internal class Transporter
    {
        private Socket socket;
        private Action<int, byte[]> onPackage;
        private Action onDisconnect;

        internal Transporter(Socket socket, Action<int, byte[]> onPackage, Action onDisconnect)
        {
            this.socket = socket;
            this.onPackage = onPackage;
            this.onDisconnect = onDisconnect;
        }

        internal void start()
        {
            Thread thread = new Thread(Receive);
            thread.IsBackground = true;
            thread.Name = "PomeloReceive";
            thread.Start();
        }

        // Package: 1 byte type, 3 bytes big-endian body length, body.
        internal void send(int type, byte[] body)
        {
            byte[] package = new byte[4 + body.Length];
            package[0] = (byte)type;
            package[1] = (byte)(body.Length >> 16);
            package[2] = (byte)(body.Length >> 8);
            package[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, package, 4, body.Length);
            lock (this)
            {
                socket.Send(package);
            }
        }

        private void Receive()
        {
            try
            {
                while (true)
                {
                    byte[] head = Read(4);
                    if (head == null)
                        break;
                    byte[] body = Read((head[1] << 16) | (head[2] << 8) | head[3]);
                    if (body == null)
                        break;
                    try
                    {
                        onPackage(head[0], body);
                    }
                    catch (Exception e)
                    {
                        GLogger.LogError("Pomelo package " + head[0] + ": " + e);
                    }
                }
            }
            catch (Exception)
            {
                // The socket was closed: by us (close) or by the network.
            }
            onDisconnect();
        }

        private byte[] Read(int length)
        {
            byte[] bytes = new byte[length];
            int offset = 0;
            while (offset < length)
            {
                int n = socket.Receive(bytes, offset, length - offset, SocketFlags.None);
                if (n <= 0)
                    return null;
                offset += n;
            }
            return bytes;
        }
    }
}
