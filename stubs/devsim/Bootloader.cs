// devsim bootloader: the sensor PIC's bootloader after power-up (--boot-window) or the enter-bootloader command; protocol in stubs/ds30Loader/clsds30Loader.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DevSim
{
	public class Bootloader
	{
		const byte Hello = 0xC1, Write = 0x57, Finish = 0x45, Ack = 0x06, Nak = 0x15;
		const int FlashEnd = 0x00FFC0, ConfigStart = 0x300000, ConfigEnd = 0x30000E, VersionAt = 0x000100, Page = 64;

		readonly Engine engine;
		readonly DateTime until;
		readonly List<byte> buf = new List<byte>();
		DateTime last;
		List<KeyValuePair<int, byte[]>> blocks; // the session's stored blocks, null before a HELLO
		bool done;

		public Bootloader(Engine engine, double seconds)
		{
			this.engine = engine;
			until = DateTime.UtcNow.AddSeconds(seconds);
			if (seconds > 0) Program.Log($"bootloader window open for {seconds} s");
		}

		/// <summary>Listening: inside the window, or in a session until a FINISH is ACKed.</summary>
		public bool Active => !done && (blocks != null || DateTime.UtcNow < until);

		public byte[] Handle(byte[] data)
		{
			// A frame broken off by the host is dropped after a pause.
			if ((DateTime.UtcNow - last).TotalMilliseconds > 500) buf.Clear();
			last = DateTime.UtcNow;
			buf.AddRange(data);
			var reply = new List<byte>();
			while (buf.Count > 0 && !done)
			{
				int n = buf[0] == Write && blocks != null ? (buf.Count > 4 ? buf[4] + 6 : int.MaxValue) : buf[0] == Finish && blocks != null ? 5 : 1;
				if (buf.Count < n) break;
				byte[] f = buf.Take(n).ToArray();
				buf.RemoveRange(0, n);
				if (f[0] == Hello)
				{
					blocks = new List<KeyValuePair<int, byte[]>>();
					Program.Log("bootloader: hello");
					reply.Add(Ack);
				}
				else if (f[0] == Write && blocks != null)
					reply.Add(Store(f));
				else if (f[0] == Finish && blocks != null)
					reply.Add(Finished(f[1] << 8 | f[2], f[3] << 8 | f[4]));
			}
			return reply.Count > 0 ? reply.ToArray() : null;
		}

		byte Store(byte[] f)
		{
			int a = f[1] << 16 | f[2] << 8 | f[3], n = f[4];
			bool inFlash = a + n <= FlashEnd, inConfig = a >= ConfigStart && a + n <= ConfigEnd;
			if (n < 1 || n > Page || a % Page != 0 || !(inFlash || inConfig) || f.Skip(1).Sum(b => b) % 256 != 0)
			{
				Program.Log($"bootloader: block 0x{a:X6} refused");
				return Nak;
			}
			blocks.Add(new KeyValuePair<int, byte[]>(a, f.Skip(5).Take(n).ToArray()));
			return Ack;
		}

		byte Finished(int count, int sum)
		{
			if (count != blocks.Count || sum != (blocks.Sum(b => b.Value.Sum(x => x)) & 0xFFFF))
			{
				Program.Log($"bootloader: finish refused ({count} blocks, sum {sum}), old image kept");
				blocks = new List<KeyValuePair<int, byte[]>>();
				return Nak;
			}
			var version = new StringBuilder();
			for (int a = VersionAt; a < VersionAt + 8; a++)
			{
				var b = blocks.LastOrDefault(x => x.Key <= a && a < x.Key + x.Value.Length);
				byte c = b.Value == null ? (byte)0 : b.Value[a - b.Key];
				if (c == 0 || c == 0xFF) break;
				version.Append((char)c);
			}
			// Nothing is programmed here: of an accepted image only the bytes at VersionAt become
			// the new TD version, handed to the engine, which saves it to the state file.
			done = true;
			Program.Log($"bootloader: {blocks.Count} blocks written, running td {version}");
			engine.Flashed(version.ToString());
			return Ack;
		}

		/// <summary>A flashed TD version "4.053" gives firmware 4.7.53 on a sensor of the 4.7 line.</summary>
		public static void Apply(Options o, string td)
		{
			o.Td = td;
			o.Fw = new Version(o.Fw.Major, o.Fw.Minor, int.TryParse(td.Substring(td.IndexOf('.') + 1), out int n) ? n : 0);
		}
	}
}
