// Stand-in for the game's server: console start, `dotnet run --project stubs/GameServer -- <port> <data.json> [httpPort]`, runs until killed.
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: GameServer <port> <data.json> [httpPort]   (port 0 = a free port)");
				return 2;
			}
			Server server = Server.FromFile(args[1]);
			server.Log = Console.WriteLine;
			server.Start(int.Parse(args[0]), args.Length > 2 ? int.Parse(args[2]) : 0);
			Console.WriteLine("GameServer: pomelo tcp 127.0.0.1:" + server.Port + ", http 127.0.0.1:" + server.HttpPort);
			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
