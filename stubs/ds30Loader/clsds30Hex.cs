// Stand-in for the ds30 Loader hex file: reads an Intel HEX image and cuts it into the device's page-aligned blocks.
using System;
using System.Collections.Generic;
using System.IO;

namespace ds30Loader
{
	public class clsds30Hex
	{
		private readonly string fileName;

		/// <summary>Page-aligned blocks to write, by address; each runs to its last byte in the image, gaps 0xFF.</summary>
		internal List<KeyValuePair<int, byte[]>> Blocks { get; private set; }

		public clsds30Hex(string file)
		{
			fileName = file;
		}

		/// <summary>
		/// Reads the records (00 data, 01 end of file, 02 and 04 address extensions; 03 and 05 start
		/// addresses are skipped). A bad record, a checksum error, a missing end record, data outside
		/// the device or over its bootloader fail the parse; configuration bytes are kept only when
		/// writeConfigs is set.
		/// </summary>
		public bool ParseHexFile(clsds30ParseSettings settings, bool showWarnings, int tabLevel, ref bool ok)
		{
			Blocks = null;
			var image = new SortedDictionary<int, byte>();
			string error = null;
			try
			{
				string[] lines = File.ReadAllLines(fileName);
				int upper = 0;
				bool end = false;
				for (int n = 0; n < lines.Length && !end && error == null; n++)
				{
					string line = lines[n].Trim();
					if (line.Length == 0)
						continue;
					byte[] rec = ParseRecord(line);
					if (rec == null || rec.Length != rec[0] + 5)
					{
						error = $"Line {n + 1}: not a valid hex record";
						continue;
					}
					int sum = 0;
					foreach (byte b in rec)
						sum += b;
					if ((sum & 0xFF) != 0)
					{
						error = $"Line {n + 1}: checksum error";
						continue;
					}
					int address = (rec[1] << 8) | rec[2];
					switch (rec[3])
					{
						case 0x00:
							for (int i = 0; i < rec[0]; i++)
								image[upper + address + i] = rec[4 + i];
							break;
						case 0x01:
							end = true;
							break;
						case 0x02:
							upper = ((rec[4] << 8) | rec[5]) << 4;
							break;
						case 0x04:
							upper = ((rec[4] << 8) | rec[5]) << 16;
							break;
						case 0x03:
						case 0x05:
							break;
						default:
							error = $"Line {n + 1}: unknown record type {rec[3]:X2}";
							break;
					}
				}
				if (error == null && !end)
					error = "No end of file record";
			}
			catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
			{
				error = x.Message;
			}

			clsds30Device device = settings.device;
			int blStart = device.flashSize - settings.blPlacementP * device.pageSize;
			int blEnd = blStart + settings.blSizeP * device.pageSize;
			var blocks = new List<KeyValuePair<int, byte[]>>();
			var block = new List<byte>();
			int blockAddress = -1;
			foreach (KeyValuePair<int, byte> b in image)
			{
				if (error != null)
					break;
				if (b.Key < device.flashSize)
				{
					if (!settings.allowBlOverwrite && b.Key >= blStart && b.Key < blEnd)
						error = $"The hex file writes over the bootloader at 0x{b.Key:X6}";
				}
				else if (b.Key >= device.configStart && b.Key < device.configStart + device.configSize)
				{
					if (!settings.writeConfigs)
						continue;
				}
				else
					error = $"Address 0x{b.Key:X6} is outside the device's memory";

				int page = b.Key - b.Key % device.pageSize;
				if (page != blockAddress)
				{
					if (block.Count > 0)
						blocks.Add(new KeyValuePair<int, byte[]>(blockAddress, block.ToArray()));
					block.Clear();
					blockAddress = page;
				}
				while (blockAddress + block.Count < b.Key)
					block.Add(0xFF);
				block.Add(b.Value);
			}
			if (block.Count > 0)
				blocks.Add(new KeyValuePair<int, byte[]>(blockAddress, block.ToArray()));

			ok = error == null;
			if (ok)
				Blocks = blocks;
			else
				clsds30Events.Raise(this, clsds30EventArgs.OperationType.PARSE, clsds30EventArgs.StatusType.FAILED, "Hex file: " + error, tabLevel);
			return ok;
		}

		private static byte[] ParseRecord(string line)
		{
			if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
				return null;
			var rec = new byte[(line.Length - 1) / 2];
			for (int i = 0; i < rec.Length; i++)
			{
				char hi = line[1 + 2 * i], lo = line[2 + 2 * i];
				if (!Uri.IsHexDigit(hi) || !Uri.IsHexDigit(lo))
					return null;
				rec[i] = (byte)(Uri.FromHex(hi) << 4 | Uri.FromHex(lo));
			}
			return rec;
		}
	}
}
