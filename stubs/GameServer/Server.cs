// Stand-in for the game's server: Pomelo protocol over TCP plus plain HTTP, both on 127.0.0.1, replies read from a JSON data file; no game logic.
//
// Data file (every key optional):
// {
//   "heartbeat": 3,                                   // seconds sent in the handshake reply; 0 = no heartbeat (default 3)
//   "routes": { "<route>": {"code":"200","data":{}} }, // reply body of a request on that route; no entry (or null) = no reply
//   "pushes": { "<route>": [ {"route":"onX","body":{}} ] }, // pushes sent, in order, after a message on that route
//   "http":   { "/path": {"status":200,"body":<string or JSON>,"contentType":"text/plain"} }, // GET and POST replies
//   "files":  "<folder>"                              // served over HTTP GET at their relative paths; relative to the data file's folder
// }
// Wire format: package = type (1 handshake, 2 ack, 3 heartbeat, 4 data, 5 kick) + 3-byte big-endian length + body.
// Data body = flag ((type << 1) | 0; REQUEST 0, NOTIFY 1, RESPONSE 2, PUSH 3) + varint id (REQUEST, RESPONSE)
// + 1-byte route length and route (REQUEST, NOTIFY, PUSH) + UTF-8 JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
	public enum MessageKind { Handshake, Request, Notify, Http }

	/// <summary>One message the server received. A handshake has route "handshake"; an HTTP POST has route = path.</summary>
	public class Received
	{
		public MessageKind Kind;
		public string Route;
		public string Json;     // the raw body text
		public JsonElement Body; // parsed body (an HTTP form becomes an object of its fields); Undefined if not JSON
		internal bool taken;
		public override string ToString() { return Kind + " " + Route + " " + Json; }
	}

	public class Server : IDisposable
	{
		const byte PKG_HANDSHAKE = 1, PKG_HEARTBEAT = 3, PKG_DATA = 4;
		const int MSG_REQUEST = 0, MSG_RESPONSE = 2, MSG_PUSH = 3;

		class HttpEntry { public int status; public byte[] body; public string contentType; }
		class Client
		{
			public TcpClient tcp;
			public NetworkStream stream;
			public bool ready; // handshake answered
		}

		readonly object gate = new object();
		readonly Dictionary<string, string> routes = new Dictionary<string, string>();
		readonly Dictionary<string, List<KeyValuePair<string, string>>> pushes = new Dictionary<string, List<KeyValuePair<string, string>>>();
		readonly Dictionary<string, HttpEntry> http = new Dictionary<string, HttpEntry>();
		readonly List<Received> received = new List<Received>();
		readonly List<Client> clients = new List<Client>();
		readonly int heartbeat = 3;
		readonly string filesDir;
		TcpListener tcpListener, httpListener;
		volatile bool running;

		public int Port { get; private set; }
		public int HttpPort { get; private set; }
		public Action<string> Log; // optional trace of what arrives

		public Server(string dataJson, string baseDir = null)
		{
			JsonObject data = JsonNode.Parse(dataJson).AsObject();
			if (data["heartbeat"] != null) heartbeat = data["heartbeat"].GetValue<int>();
			if (data["routes"] is JsonObject r)
				foreach (var kv in r) if (kv.Value != null) routes[kv.Key] = kv.Value.ToJsonString();
			if (data["pushes"] is JsonObject p)
				foreach (var kv in p)
				{
					var list = new List<KeyValuePair<string, string>>();
					foreach (JsonNode item in kv.Value.AsArray())
						list.Add(new KeyValuePair<string, string>((string)item["route"], item["body"] == null ? "{}" : item["body"].ToJsonString()));
					pushes[kv.Key] = list;
				}
			if (data["http"] is JsonObject h)
				foreach (var kv in h)
				{
					JsonNode body = kv.Value["body"];
					bool text = body is JsonValue v && v.GetValueKind() == JsonValueKind.String;
					http[kv.Key] = new HttpEntry
					{
						status = kv.Value["status"] == null ? 200 : kv.Value["status"].GetValue<int>(),
						body = Encoding.UTF8.GetBytes(body == null ? "" : text ? (string)body : body.ToJsonString()),
						contentType = (string)kv.Value["contentType"] ?? (text ? "text/plain; charset=utf-8" : "application/json"),
					};
				}
			if (data["files"] != null)
				filesDir = Path.GetFullPath(Path.Combine(baseDir ?? Environment.CurrentDirectory, (string)data["files"]));
		}

		public static Server FromFile(string path)
		{
			return new Server(File.ReadAllText(path), Path.GetDirectoryName(Path.GetFullPath(path)));
		}

		public void Start(int port = 0, int httpPort = 0)
		{
			tcpListener = new TcpListener(IPAddress.Loopback, port);
			tcpListener.Start();
			Port = ((IPEndPoint)tcpListener.LocalEndpoint).Port;
			httpListener = new TcpListener(IPAddress.Loopback, httpPort);
			httpListener.Start();
			HttpPort = ((IPEndPoint)httpListener.LocalEndpoint).Port;
			running = true;
			StartThread(() => AcceptLoop(tcpListener, ServeClient));
			StartThread(() => AcceptLoop(httpListener, ServeHttp));
		}

		public void Stop()
		{
			running = false;
			try { tcpListener?.Stop(); } catch { }
			try { httpListener?.Stop(); } catch { }
			CloseClients();
		}

		public void Dispose() { Stop(); }

		/// <summary>A copy of everything received so far, in order.</summary>
		public List<Received> Messages
		{
			get { lock (gate) return new List<Received>(received); }
		}

		/// <summary>Waits for the oldest message on the route that no earlier WaitFor returned; null on timeout.</summary>
		public Received WaitFor(string route, int timeoutMs = 5000)
		{
			DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
			lock (gate)
			{
				while (true)
				{
					foreach (Received m in received)
						if (!m.taken && m.Route == route) { m.taken = true; return m; }
					int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
					if (left <= 0) return null;
					Monitor.Wait(gate, left);
				}
			}
		}

		/// <summary>Sets the reply body for a route; null removes it (requests then get no reply).</summary>
		public void SetReply(string route, string json)
		{
			lock (gate)
			{
				if (json == null) routes.Remove(route);
				else routes[route] = json;
			}
		}

		/// <summary>Sends a push to every connected client that finished its handshake.</summary>
		public void Push(string route, string json)
		{
			byte[] pkg = Package(PKG_DATA, EncodeMessage(MSG_PUSH, 0, route, json));
			foreach (Client c in Clients()) if (c.ready) Send(c, pkg);
		}

		/// <summary>The server closes every client connection.</summary>
		public void CloseClients()
		{
			foreach (Client c in Clients()) Close(c);
		}

		public int ClientCount { get { lock (gate) return clients.Count; } }

		// ---- Pomelo over TCP ----

		void ServeClient(TcpClient tcp)
		{
			Client c = new Client { tcp = tcp, stream = tcp.GetStream() };
			tcp.NoDelay = true;
			lock (gate) clients.Add(c);
			try
			{
				byte[] head = new byte[4];
				while (running && ReadFull(c.stream, head, 4))
				{
					int len = (head[1] << 16) | (head[2] << 8) | head[3];
					byte[] body = new byte[len];
					if (!ReadFull(c.stream, body, len)) break;
					// The switch has no case for the handshake ack (type 2) or kick (type 5), so
					// such packages are read and dropped. The client counts as ready on its
					// handshake alone, whereas a Pomelo server waits for the ack.
					switch (head[0])
					{
						case PKG_HANDSHAKE:
							Record(MessageKind.Handshake, "handshake", Encoding.UTF8.GetString(body), false);
							// A Pomelo server's handshake reply can also carry a route dictionary
							// and protobuf schemas under sys; this stub sends only the heartbeat
							// interval.
							string reply = "{\"code\":200,\"sys\":{\"heartbeat\":" + heartbeat + "}}";
							// Ready before the reply leaves, so a push sent once the client has its reply reaches it.
							c.ready = true;
							Send(c, Package(PKG_HANDSHAKE, Encoding.UTF8.GetBytes(reply)));
							break;
						// Each heartbeat is echoed at once, and a silent connection is never
						// closed. A Pomelo server instead disconnects a client that stops sending
						// heartbeats.
						case PKG_HEARTBEAT:
							Send(c, Package(PKG_HEARTBEAT, new byte[0]));
							break;
						case PKG_DATA:
							OnData(c, body);
							break;
					}
				}
			}
			catch (Exception) { }
			Close(c);
		}

		void OnData(Client c, byte[] body)
		{
			// Shifting the flag right drops the route-compression bit unread. A compressed route,
			// which Pomelo sends as a 2-byte code, is still parsed here as a length byte followed
			// by text.
			int type = body[0] >> 1, pos = 1;
			uint id = 0;
			if (type == MSG_REQUEST || type == MSG_RESPONSE)
			{
				int shift = 0;
				byte b;
				do { b = body[pos++]; id |= (uint)(b & 0x7f) << shift; shift += 7; } while ((b & 0x80) != 0);
			}
			string route = null;
			if (type != MSG_RESPONSE)
			{
				int n = body[pos++];
				route = Encoding.UTF8.GetString(body, pos, n);
				pos += n;
			}
			string json = Encoding.UTF8.GetString(body, pos, body.Length - pos);
			Record(type == MSG_REQUEST ? MessageKind.Request : MessageKind.Notify, route, json, false);
			string reply;
			List<KeyValuePair<string, string>> after;
			lock (gate)
			{
				routes.TryGetValue(route ?? "", out reply);
				pushes.TryGetValue(route ?? "", out after);
			}
			if (type == MSG_REQUEST && reply != null)
				Send(c, Package(PKG_DATA, EncodeMessage(MSG_RESPONSE, id, null, reply)));
			if (after != null)
				foreach (var p in after) Send(c, Package(PKG_DATA, EncodeMessage(MSG_PUSH, 0, p.Key, p.Value)));
		}

		static byte[] Package(byte type, byte[] body)
		{
			byte[] pkg = new byte[4 + body.Length];
			pkg[0] = type;
			pkg[1] = (byte)(body.Length >> 16);
			pkg[2] = (byte)(body.Length >> 8);
			pkg[3] = (byte)body.Length;
			Buffer.BlockCopy(body, 0, pkg, 4, body.Length);
			return pkg;
		}

		static byte[] EncodeMessage(int type, uint id, string route, string json)
		{
			MemoryStream ms = new MemoryStream();
			// The route-compression bit is never set, so every push carries its full route name as
			// text.
			ms.WriteByte((byte)(type << 1));
			if (type == MSG_REQUEST || type == MSG_RESPONSE)
			{
				do
				{
					byte b = (byte)(id & 0x7f);
					id >>= 7;
					ms.WriteByte(id != 0 ? (byte)(b | 0x80) : b);
				} while (id != 0);
			}
			if (type != MSG_RESPONSE)
			{
				byte[] r = Encoding.UTF8.GetBytes(route);
				ms.WriteByte((byte)r.Length);
				ms.Write(r, 0, r.Length);
			}
			byte[] j = Encoding.UTF8.GetBytes(json ?? "");
			ms.Write(j, 0, j.Length);
			return ms.ToArray();
		}

		// ---- HTTP (one request per connection) ----

		void ServeHttp(TcpClient tcp)
		{
			using (tcp)
			{
				NetworkStream s = tcp.GetStream();
				MemoryStream buf = new MemoryStream();
				int headEnd = -1;
				byte[] chunk = new byte[4096];
				while (headEnd < 0)
				{
					int n = s.Read(chunk, 0, chunk.Length);
					if (n <= 0) return;
					buf.Write(chunk, 0, n);
					headEnd = IndexOfBlankLine(buf.GetBuffer(), (int)buf.Length);
				}
				byte[] all = buf.ToArray();
				string[] lines = Encoding.ASCII.GetString(all, 0, headEnd).Split("\r\n");
				string[] first = lines[0].Split(' ');
				string method = first[0], path = first.Length > 1 ? first[1] : "/";
				int q = path.IndexOf('?');
				if (q >= 0) path = path.Substring(0, q);
				path = Uri.UnescapeDataString(path);
				int length = 0;
				string contentType = "";
				foreach (string line in lines)
				{
					int colon = line.IndexOf(':');
					if (colon < 0) continue;
					string name = line.Substring(0, colon).Trim().ToLowerInvariant(), value = line.Substring(colon + 1).Trim();
					if (name == "content-length") length = int.Parse(value);
					if (name == "content-type") contentType = value;
				}
				byte[] body = new byte[length];
				int have = Math.Min(length, all.Length - headEnd - 4);
				Buffer.BlockCopy(all, headEnd + 4, body, 0, have);
				if (have < length && !ReadFull(s, body, length, have)) return;

				int status = 404;
				byte[] reply = Encoding.UTF8.GetBytes("not found");
				string type = "text/plain";
				HttpEntry e;
				lock (gate) http.TryGetValue(path, out e);
				if (method == "POST")
					Record(MessageKind.Http, path, Encoding.UTF8.GetString(body), contentType.StartsWith("application/x-www-form-urlencoded"));
				if (e != null)
				{
					status = e.status; reply = e.body; type = e.contentType;
				}
				else if (method == "GET" && filesDir != null)
				{
					string file = Path.GetFullPath(Path.Combine(filesDir, path.TrimStart('/')));
					if (file.StartsWith(filesDir) && File.Exists(file))
					{
						status = 200; reply = File.ReadAllBytes(file); type = "application/octet-stream";
					}
				}
				Log?.Invoke("http " + method + " " + path + " -> " + status);
				string head = "HTTP/1.1 " + status + " " + (status == 200 ? "OK" : status == 404 ? "Not Found" : "Status") + "\r\n"
					+ "Content-Type: " + type + "\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n";
				byte[] h = Encoding.ASCII.GetBytes(head);
				s.Write(h, 0, h.Length);
				if (method != "HEAD") s.Write(reply, 0, reply.Length);
				s.Flush();
			}
		}

		static int IndexOfBlankLine(byte[] b, int len)
		{
			for (int i = 0; i + 3 < len; i++)
				if (b[i] == '\r' && b[i + 1] == '\n' && b[i + 2] == '\r' && b[i + 3] == '\n') return i;
			return -1;
		}

		// ---- shared helpers ----

		void Record(MessageKind kind, string route, string json, bool form)
		{
			Received m = new Received { Kind = kind, Route = route, Json = json };
			try
			{
				if (form)
				{
					JsonObject o = new JsonObject();
					foreach (string pair in json.Split('&', StringSplitOptions.RemoveEmptyEntries))
					{
						string[] kv = pair.Split('=', 2);
						o[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
					}
					m.Body = JsonSerializer.SerializeToElement(o);
				}
				else if (json.Length > 0)
				{
					using (JsonDocument d = JsonDocument.Parse(json)) m.Body = d.RootElement.Clone();
				}
			}
			catch (JsonException) { }
			Log?.Invoke("recv " + m);
			lock (gate)
			{
				received.Add(m);
				Monitor.PulseAll(gate);
			}
		}

		static string Unescape(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }

		void AcceptLoop(TcpListener listener, Action<TcpClient> serve)
		{
			while (running)
			{
				TcpClient tcp;
				try { tcp = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				StartThread(() => { try { serve(tcp); } catch (Exception) { } });
			}
		}

		static void StartThread(ThreadStart run)
		{
			new Thread(run) { IsBackground = true }.Start();
		}

		List<Client> Clients() { lock (gate) return new List<Client>(clients); }

		void Send(Client c, byte[] pkg)
		{
			try { lock (c) c.stream.Write(pkg, 0, pkg.Length); }
			catch (Exception) { }
		}

		void Close(Client c)
		{
			lock (gate) clients.Remove(c);
			try { c.tcp.Client.Shutdown(SocketShutdown.Both); } catch { }
			try { c.tcp.Close(); } catch { }
		}

		static bool ReadFull(Stream s, byte[] buf, int len, int off = 0)
		{
			while (off < len)
			{
				int n = s.Read(buf, off, len - off);
				if (n <= 0) return false;
				off += n;
			}
			return true;
		}
	}
}
