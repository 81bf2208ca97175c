// devsim entry: options, the Modbus RTU loop on stdin/stdout (socat owns the pty), the Modbus TCP listener, the boot window hook.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DevSim
{
	public class Options
	{
		public string Kind = "sensor";
		public uint Serial = 1234567;
		public Version Fw = new Version(4, 7, 1);
		public string Td;
		public string State;
		public int Logs;
		public bool LogGlitches;
		public bool NoOilCond;
		public int TcpPort;
		public double BootWindow;
		public int CrcFault;

		public static Options Parse(string[] args)
		{
			var o = new Options();
			for (int i = 0; i < args.Length; i++)
			{
				string a = args[i];
				string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value for " + a);
				switch (a)
				{
					case "--kind": o.Kind = Next().ToLowerInvariant(); break;
					case "--serial": o.Serial = uint.Parse(Next(), CultureInfo.InvariantCulture); break;
					case "--fw": o.Fw = Version.Parse(Next()); break;
					case "--td": o.Td = Next(); break;
					case "--state": o.State = Next(); break;
					case "--logs": o.Logs = int.Parse(Next(), CultureInfo.InvariantCulture); break;
					case "--log-glitches": o.LogGlitches = true; break;
					case "--no-oil-cond": o.NoOilCond = true; break;
					case "--tcp-port": o.TcpPort = int.Parse(Next(), CultureInfo.InvariantCulture); break;
					case "--boot-window": o.BootWindow = double.Parse(Next(), CultureInfo.InvariantCulture); break;
					case "--fault-crc": o.CrcFault = int.Parse(Next(), CultureInfo.InvariantCulture); break;
					default: throw new ArgumentException("unknown option " + a);
				}
			}
			return o;
		}
	}

	public static class Program
	{
		public static void Log(string msg) => Console.Error.WriteLine("devsim[{0}] {1:HH:mm:ss.fff} {2}", Tag, DateTime.Now, msg);
		static string Tag = "?";

		public static int Main(string[] args)
		{
			Options o;
			try { o = Options.Parse(args); }
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				Console.Error.WriteLine("usage: devsim --kind sensor|express|esp|gateway [--serial N] [--fw a.b.c] [--td 4.052] [--state file.json]\n" +
					"  [--logs N] [--log-glitches] [--no-oil-cond] [--tcp-port N] [--boot-window s] [--fault-crc N: every Nth reply with a bad CRC]");
				return 2;
			}
			o.Td ??= o.Kind == "sensor" ? "4.052" : "";
			Tag = o.Kind + " " + o.Serial;
			var engine = new Engine(o);
			Log($"started fw {o.Fw}" + (o.Td != "" ? " td " + o.Td : "") + $", state {o.State ?? "(none)"}");
			if (o.TcpPort > 0)
				new Thread(() => TcpLoop(engine, o.TcpPort)) { IsBackground = true }.Start();
			RtuLoop(engine, o);
			Log("stdin closed, exiting");
			return 0;
		}

		// Bytes from stdin, by a reader thread, so the loop can see the silence that ends a frame.
		static BlockingCollection<byte[]> StartReader(Stream input)
		{
			var q = new BlockingCollection<byte[]>();
			new Thread(() =>
			{
				var buf = new byte[512];
				try
				{
					int n;
					while ((n = input.Read(buf, 0, buf.Length)) > 0)
					{
						var chunk = new byte[n];
						Array.Copy(buf, chunk, n);
						q.Add(chunk);
					}
				}
				catch (IOException) { }
				q.CompleteAdding();
			}) { IsBackground = true }.Start();
			return q;
		}

		static void RtuLoop(Engine engine, Options o)
		{
			var input = Console.OpenStandardInput();
			var output = Console.OpenStandardOutput();
			var q = StartReader(input);
			var buf = new List<byte>();
			var boot = new Bootloader(engine, o.BootWindow);
			while (!q.IsCompleted)
			{
				// The command opens a bootloader window of --boot-window seconds, or 10 s when
				// that option is zero.
				if (engine.TakeBootRequest()) boot = new Bootloader(engine, o.BootWindow > 0 ? o.BootWindow : 10);
				if (!q.TryTake(out var chunk, 20))
				{
					if (buf.Count > 0)
					{
						// Silence: what is left is no complete request; a whole frame of an unknown function still gets its exception.
						var reply = boot.Active ? null : Rtu.HandleIdle(engine, buf.ToArray());
						if (reply != null && reply.Length > 0) Send(output, reply);
						else Log("dropped " + buf.Count + " bytes: " + Hex(buf.ToArray()));
						buf.Clear();
					}
					continue;
				}
				if (boot.Active)
				{
					var r = boot.Handle(chunk);
					if (r != null) Send(output, r);
					continue;
				}
				buf.AddRange(chunk);
				byte[] resp;
				while ((resp = Rtu.TryHandle(engine, buf)) != null)
					if (resp.Length > 0) Send(output, resp);
			}
		}

		static void Send(Stream s, byte[] b)
		{
			try { s.Write(b, 0, b.Length); s.Flush(); }
			catch (IOException e) { Log("write failed: " + e.Message); }
		}

		static void TcpLoop(Engine engine, int port)
		{
			// Loopback only, so the Modbus TCP side can be reached from this machine alone.
			var l = new TcpListener(IPAddress.Loopback, port);
			l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			l.Start();
			Log("listening on 127.0.0.1:" + port);
			while (true)
			{
				var c = l.AcceptTcpClient();
				new Thread(() => TcpClientLoop(engine, c)) { IsBackground = true }.Start();
			}
		}

		static void TcpClientLoop(Engine engine, TcpClient c)
		{
			Log("tcp client " + c.Client.RemoteEndPoint);
			using (c)
			using (var s = c.GetStream())
			{
				var hdr = new byte[7];
				try
				{
					while (ReadFull(s, hdr, 7))
					{
						int len = hdr[4] << 8 | hdr[5];
						if (hdr[2] != 0 || hdr[3] != 0 || len < 2 || len > 254) break;
						var pdu = new byte[len - 1];
						if (!ReadFull(s, pdu, pdu.Length)) break;
						// A request for another unit id is read in full and dropped with no reply;
						// 0xFF is answered like the device's own unit.
						if (hdr[6] != Engine.Unit && hdr[6] != 0xFF) continue;
						var resp = engine.HandlePdu(pdu);
						var frame = new byte[7 + resp.Length];
						Array.Copy(hdr, frame, 4);
						frame[4] = (byte)((resp.Length + 1) >> 8);
						frame[5] = (byte)(resp.Length + 1);
						frame[6] = hdr[6];
						Array.Copy(resp, 0, frame, 7, resp.Length);
						s.Write(frame, 0, frame.Length);
					}
				}
				catch (IOException) { }
			}
			Log("tcp client gone");
		}

		static bool ReadFull(Stream s, byte[] b, int n)
		{
			for (int got = 0; got < n;)
			{
				int r = s.Read(b, got, n - got);
				if (r <= 0) return false;
				got += r;
			}
			return true;
		}

		public static string Hex(byte[] b) => BitConverter.ToString(b).Replace('-', ' ');
	}
}
