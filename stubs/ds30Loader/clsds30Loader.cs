// Stand-in for the ds30 Loader engine: writes a parsed hex image to the sensor's bootloader over its serial port.
/*
 * Bootloader protocol of this stand-in (the device side is in devsim). Link: the sensor's port at
 * clsds30Settings.baudRate (38400), 8N1, no handshake. Numbers are big-endian. ACK = 0x06, NAK = 0x15.
 *  1. HELLO   host: C1                              device: ACK
 *     Answered only by the bootloader, in its window right after power-up; the application ignores the
 *     byte. The host sends HELLO up to 3 times, 200 ms apart, and gives up without an ACK. A HELLO starts
 *     a new session (blocks received before are dropped); after answering one the device stays in the
 *     bootloader until a FINISH is ACKed.
 *  2. WRITE   host: 57 A2 A1 A0 N D0 .. D(N-1) C        device: ACK (stored) or NAK (rejected)
 *     A = 24-bit byte address, a multiple of 64 (the page); N = 1..64 data bytes for A..A+N-1 (gaps in the
 *     image are sent as FF); C = (0x100 - (A2+A1+A0+N+D0+..+D(N-1)) % 0x100) % 0x100, so the bytes from A2
 *     to C sum to 0 modulo 256. NAK for a bad checksum, a bad N, an unaligned A, or bytes outside flash below
 *     the bootloader page (0x000000-0x00FFBF) and outside the configuration bytes (0x300000-0x30000D).
 *     One WRITE per page that the image holds, in rising address order.
 *  3. FINISH  host: 45 B1 B0 S1 S0                      device: ACK or NAK
 *     B = number of WRITE blocks sent in the session, S = sum of all their data bytes modulo 65536. If both
 *     match what it stored, the device ACKs, keeps the new image, leaves the bootloader and runs the
 *     application; else it NAKs, drops the blocks and stays in the bootloader with the old image.
 * After HELLO the host waits up to 1000 ms for each answer; a NAK, silence or any other byte fails the write.
 * Version: the image carries the TD version the sensor reports afterwards (e.g. "4.053") as 8 ASCII bytes,
 * NUL-padded, at flash address 0x000100; the device takes it from there when it ACKs FINISH.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using Op = ds30Loader.clsds30EventArgs.OperationType;
using St = ds30Loader.clsds30EventArgs.StatusType;

namespace ds30Loader
{
	public static class clsds30Loader
	{
		private const byte Hello = 0xC1, Write = 0x57, Finish = 0x45, Ack = 0x06, Nak = 0x15;

		/// <summary>When set, WriteDevice starts the write on its own thread and the outcome comes only as events.</summary>
		public static bool separateThread;

		/// <summary>The device database is built in, so there is nothing to load from <paramref name="dir"/>.</summary>
		public static void Initialize(string dir, int tabLevel, ref bool ok)
		{
			ok = true;
		}

		public static void WriteDevice(clsds30Device device, clsds30Hex hex, clsds30Settings settings, int tabLevel, ref bool ok)
		{
			if (separateThread)
			{
				new Thread(() => WriteBlocks(device, hex, settings, tabLevel)) { IsBackground = true }.Start();
				ok = true;
				return;
			}
			ok = WriteBlocks(device, hex, settings, tabLevel);
		}

		private static bool WriteBlocks(clsds30Device device, clsds30Hex hex, clsds30Settings settings, int tabLevel)
		{
			if (hex.Blocks == null)
				return Fail("The hex file has not been parsed", tabLevel);
			var blocks = hex.Blocks.FindAll(b => settings.writeFlash || b.Key >= device.flashSize);
			try
			{
				using (var port = new SerialPort(settings.portName, settings.baudRate, Parity.None, 8, StopBits.One) { WriteTimeout = 1000 })
				{
					try
					{
						port.Open();
					}
					catch (Exception x) when (x is IOException || x is UnauthorizedAccessException || x is InvalidOperationException || x is ArgumentException)
					{
						return Fail($"Could not open {settings.portName}: {x.Message}", tabLevel);
					}
					port.DiscardInBuffer();

					int answer = -1;
					for (int i = 0; i < 3 && answer != Ack; i++)
					{
						port.Write(new[] { Hello }, 0, 1);
						answer = ReadAnswer(port, 200);
					}
					if (answer != Ack)
						return Fail($"No answer from the bootloader on {settings.portName}", tabLevel);

					clsds30Events.Raise(null, Op.WRITE, St.STARTED, $"Writing {blocks.Count} blocks to {device.name}", tabLevel, 0, 100);
					int sum = 0;
					for (int n = 0; n < blocks.Count; n++)
					{
						int address = blocks[n].Key;
						byte[] data = blocks[n].Value;
						var frame = new byte[data.Length + 6];
						frame[0] = Write;
						frame[1] = (byte)(address >> 16);
						frame[2] = (byte)(address >> 8);
						frame[3] = (byte)address;
						frame[4] = (byte)data.Length;
						data.CopyTo(frame, 5);
						int check = 0;
						for (int i = 1; i < frame.Length - 1; i++)
							check += frame[i];
						frame[frame.Length - 1] = (byte)(-check);
						foreach (byte b in data)
							sum += b;
						port.Write(frame, 0, frame.Length);
						answer = ReadAnswer(port, 1000);
						if (answer != Ack)
							return Fail($"Block at 0x{address:X6} {Describe(answer)}", tabLevel);
						clsds30Events.Raise(null, Op.WRITE, St.PROGRESS, ".", -1, (n + 1) * 100 / blocks.Count);
					}

					port.Write(new[] { Finish, (byte)(blocks.Count >> 8), (byte)blocks.Count, (byte)(sum >> 8), (byte)sum }, 0, 5);
					answer = ReadAnswer(port, 1000);
					clsds30Events.Raise(null, Op.WRITE, St.VERIFIED, answer == Ack ? "Verify ok" : "Verify failed", tabLevel, answer == Ack, answer == Ack || answer == Nak, hex);
					if (answer != Ack)
						return Fail($"Finish {Describe(answer)}", tabLevel);
				}
			}
			catch (Exception x) when (x is IOException || x is InvalidOperationException || x is UnauthorizedAccessException || x is TimeoutException)
			{
				return Fail(x.Message, tabLevel);
			}
			clsds30Events.Raise(null, Op.WRITE, St.SUCCEEDED, "Write finished", tabLevel);
			return true;
		}

		private static int ReadAnswer(SerialPort port, int timeoutMs)
		{
			port.ReadTimeout = timeoutMs;
			try
			{
				return port.ReadByte();
			}
			catch (TimeoutException)
			{
				return -1;
			}
		}

		private static string Describe(int answer) => answer == Nak ? "was refused by the device" : answer < 0 ? "got no answer" : $"got the unexpected answer 0x{answer:X2}";

		private static bool Fail(string message, int tabLevel)
		{
			clsds30Events.Raise(null, Op.WRITE, St.FAILED, message, tabLevel);
			return false;
		}
	}
}
