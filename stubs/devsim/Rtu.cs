// devsim Modbus RTU framing: cuts requests out of the byte stream by function code, checks address and CRC, wraps the engine's reply.
using System.Collections.Generic;
using Serial;

namespace DevSim
{
	public static class Rtu
	{
		static int replies;

		// Length of a request by its function code, or 0 while not known yet, -1 for a function this slave has no length for.
		static int RequestLength(List<byte> b)
		{
			if (b.Count < 2) return 0;
			switch (b[1])
			{
				case RegisterMap.FnReadHolding:
				case RegisterMap.FnReadInput: return 8;
				case RegisterMap.FnWriteMultiple: return b.Count < 7 ? 0 : 9 + b[6];
				default: return -1;
			}
		}

		// Takes one complete request off the front of buf; returns the reply (empty: none to send), or null when more bytes are needed.
		public static byte[] TryHandle(Engine engine, List<byte> buf)
		{
			int n = RequestLength(buf);
			if (n == 0 || n == -1 || buf.Count < n) return null;
			var frame = buf.GetRange(0, n).ToArray();
			if (!Crc16.Check(frame, n))
			{
				// Out of step: drop one byte and look for a frame further on.
				Program.Log("crc error, resync: " + Program.Hex(frame));
				buf.RemoveAt(0);
				return new byte[0];
			}
			buf.RemoveRange(0, n);
			return Answer(engine, frame, n);
		}

		// After silence: the bytes left over count as one frame if their CRC holds (a function of unknown length).
		public static byte[] HandleIdle(Engine engine, byte[] frame)
		{
			if (frame.Length < 4 || !Crc16.Check(frame, frame.Length)) return null;
			return Answer(engine, frame, frame.Length);
		}

		static byte[] Answer(Engine engine, byte[] frame, int n)
		{
			if (frame[0] != Engine.Unit) return new byte[0];
			var pdu = new byte[n - 3];
			System.Array.Copy(frame, 1, pdu, 0, pdu.Length);
			var resp = engine.HandlePdu(pdu);
			var outp = new byte[resp.Length + 3];
			outp[0] = Engine.Unit;
			System.Array.Copy(resp, 0, outp, 1, resp.Length);
			Crc16.Append(outp, resp.Length + 1);
			if (engine.Opt.CrcFault > 0 && ++replies % engine.Opt.CrcFault == 0)
			{
				outp[outp.Length - 1] ^= 0xFF;
				Program.Log("fault: bad CRC sent");
			}
			return outp;
		}
	}
}
