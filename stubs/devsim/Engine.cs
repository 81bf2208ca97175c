// devsim engine: the register store of one device (sensor, display, gateway) and its Modbus PDU handling, shared by the RTU and TCP loops.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Serial;
using static Serial.RegisterMap;

namespace DevSim
{
	public class Engine
	{
		public const byte Unit = RegisterMap.Unit;
		static readonly string[] AlertNames = { "PosConditionAlarm", "PosConditionWarning", "NegConditionWarning", "NegConditionAlarm",
			"PosTemperatureAlarm", "PosTemperatureWarning", "NegTemperatureWarning", "NegTemperatureAlarm",
			"PosRateOfCondAlarm", "PosRateOfCondWarning", "NegRateOfCondWarning", "NegRateOfCondAlarm" };
		static readonly string[] U32Names = { "SerialNumberWritable", "LogInterval", "RateOfCondPeriod" };

		readonly Options opt;
		public Options Opt => opt;
		readonly object sync = new object();
		readonly Random rnd;
		readonly ushort kind;
		readonly ushort[] inp = new ushort[0x300];
		readonly ushort[] hold = new ushort[0x10000];
		readonly bool[] holdOk = new bool[0x10000];
		readonly (string Name, RegDef Def)[] settings;
		uint caps;
		int clockOffset;
		bool bootRequest;
		string flashedTd;
		readonly List<ushort[]> logs = new List<ushort[]>();
		double oilTemp, ambTemp, cond;

		public Engine(Options o)
		{
			opt = o;
			// Unseeded, so each run starts from other readings; the values set below are a random
			// walk, not measurements.
			rnd = new Random();
			kind = o.Kind switch
			{
				"sensor" => KindSensor,
				"express" or "displayexpress" or "display-express" => KindDisplayExpress,
				"esp" or "displayesp" or "display-esp" => KindDisplayESP,
				"gateway" => KindGateway,
				_ => throw new ArgumentException("unknown kind " + o.Kind)
			};
			var regsType = kind == KindSensor ? typeof(SensorRegs) : kind == KindGateway ? typeof(GatewayRegs) : typeof(DisplayRegs);
			var list = regsType.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(RegDef))
				.Select(f => (f.Name, (RegDef)f.GetValue(null))).ToList();
			if (kind != KindSensor && kind != KindGateway)
				list.AddRange(DisplayRegs.Alerts.Select((d, i) => (AlertNames[i], d)));
			caps = Capabilities(list.Select(s => s.Item2));
			settings = list.Where(s => !s.Item2.Input && (caps >> s.Item2.Id & 1) != 0).ToArray();
			foreach (var s in settings)
				for (int i = 0; i < s.Def.Count; i++) holdOk[s.Def.Address + i] = true;
			if (kind == KindDisplayExpress || kind == KindDisplayESP)
				holdOk[HoldLogSelect] = holdOk[HoldLogSelect + 1] = true;
			Defaults();
			Load();
			Identify();
			oilTemp = 40 + rnd.NextDouble() * 50;
			ambTemp = 20 + rnd.NextDouble() * 10;
			cond = 3 + rnd.NextDouble() * 5;
			if (o.Logs > 0 && (kind == KindDisplayExpress || kind == KindDisplayESP)) MakeLogs(o.Logs);
		}

		bool Has(RegDef d) => (caps >> d.Id & 1) != 0;

		uint Capabilities(IEnumerable<RegDef> defs)
		{
			uint c = 0;
			foreach (var d in defs) c |= 1u << d.Id;
			if (kind == KindSensor)
			{
				if (opt.Fw < new Version(4, 7))
					foreach (var d in new[] { SensorRegs.MaxOilTemp, SensorRegs.OilLifeDays, SensorRegs.OnboardAnalyticsEnabled, SensorRegs.EndOfLife })
						c &= ~(1u << d.Id);
				if (opt.Fw < new Version(4, 0)) c &= ~(1u << SensorRegs.OilPolynomial.Id);
			}
			else if (kind == KindDisplayExpress)
				c &= ~(1u << DisplayRegs.BluetoothConfig.Id | 1u << DisplayRegs.WiFiAddress.Id);
			else if (kind == KindDisplayESP)
				c &= ~(1u << DisplayRegs.LogInterval.Id | 1u << DisplayRegs.RateOfCondPeriod.Id);
			return c;
		}

		void Defaults()
		{
			if (kind == KindSensor)
			{
				hold[SensorRegs.SerialType.Address] = 1;
				hold[SensorRegs.BaudRateRs485.Address] = 0;
				hold[SensorRegs.BaudRateCanbus.Address] = 2;
				hold[SensorRegs.NodeId.Address] = 1;
				PutF32(hold, SensorRegs.FilterHysteresis.Address, 3.6f);
				PutF32(hold, SensorRegs.PassVariance.Address, 3.0f);
				hold[SensorRegs.FilterRollingAvg.Address] = 1;
				PutF32(hold, SensorRegs.CalGain.Address, 343.175f);
				PutU32(hold, SensorRegs.SerialNumberWritable.Address, opt.Serial);
				PutF32(hold, SensorRegs.MaxOilTemp.Address, 120f);
				PutF32(hold, SensorRegs.OilLifeDays.Address, 365f);
				PutF32(hold, SensorRegs.EndOfLife.Address, 30f);
			}
			else if (kind != KindGateway)
			{
				PutU32(hold, DisplayRegs.LogInterval.Address, 300);
				PutU32(hold, DisplayRegs.RateOfCondPeriod.Address, 86400);
				hold[DisplayRegs.DisplayUnits.Address] = 1 | 16; // Celsius, TDN
				float[] a = { 30, 25, -8, -12, 115, 110, -15, -20, 5f, 3.75f, -3.75f, -5f };
				for (int i = 0; i < DisplayRegs.Alerts.Length; i++) PutF32(hold, DisplayRegs.Alerts[i].Address, a[i]);
			}
		}

		// Identification block; the sensor's serial number is its writable serial register.
		void Identify()
		{
			inp[InMapVersion] = MapVersion;
			inp[InKind] = kind;
			PutU32(inp, InSerial, kind == KindSensor ? GetU32(hold, SensorRegs.SerialNumberWritable.Address) : opt.Serial);
			inp[InFirmware] = (ushort)opt.Fw.Major;
			inp[InFirmware + 1] = (ushort)opt.Fw.Minor;
			inp[InFirmware + 2] = (ushort)Math.Max(0, opt.Fw.Build);
			PutString(inp, InTdVersion, opt.Td, TdVersionBytes / 2);
			PutU32(inp, InCapabilities, caps);
			if (kind == KindSensor)
			{
				inp[InSerialTypes] = (ushort)(opt.Fw >= new Version(4, 7) ? 0x3F : opt.Fw >= new Version(4, 0) ? 0x0F : 0x07);
				inp[InProfileType] = (ushort)(Has(SensorRegs.OilPolynomial) ? 2 : 1);
			}
			if (kind == KindDisplayESP && opt.TcpPort > 0) PutU32(inp, InWiFiAddress, 0x7F000001);
			PutU32(inp, InLogCount, (uint)logs.Count);
		}

		// ---- state file: settings by name, decoded ----

		JObject Snapshot()
		{
			var set = new JObject();
			foreach (var (name, d) in settings)
			{
				if (d == DisplayRegs.Clock) continue;
				int a = d.Address;
				if (d == GatewayRegs.SensorSerialNumbers)
					set[name] = new JArray(Enumerable.Range(0, Math.Min((int)hold[a], GatewayRegs.MaxSensors)).Select(i => GetU32(hold, a + 1 + 2 * i)));
				else if (name == "SensorName" || name == "Application") set[name] = GetString(hold, a, d.Count);
				else if (d.Count == 1) set[name] = hold[a];
				else if (d.Count == 2 && U32Names.Contains(name)) set[name] = GetU32(hold, a);
				else if (d.Count == 2) set[name] = GetF32(hold, a);
				else set[name] = BitConverter.ToString(ToWire(hold, a, d.Count)).Replace("-", "");
			}
			var j = new JObject { ["kind"] = opt.Kind, ["serial"] = GetU32(inp, InSerial), ["settings"] = set };
			if (kind == KindDisplayExpress || kind == KindDisplayESP) j["clockOffset"] = clockOffset;
			if (flashedTd != null) j["td"] = flashedTd;
			return j;
		}

		void Load()
		{
			if (opt.State == null || !File.Exists(opt.State)) return;
			var j = JObject.Parse(File.ReadAllText(opt.State));
			if (j["clockOffset"] != null) clockOffset = (int)j["clockOffset"];
			if (j["td"] != null) Bootloader.Apply(opt, flashedTd = (string)j["td"]);
			var set = j["settings"] as JObject;
			foreach (var (name, d) in settings)
			{
				var v = set?[name];
				if (v == null) continue;
				int a = d.Address;
				if (d == GatewayRegs.SensorSerialNumbers)
				{
					var ids = v.Select(x => (uint)x).Take(GatewayRegs.MaxSensors).ToArray();
					Array.Clear(hold, a, d.Count);
					hold[a] = (ushort)ids.Length;
					for (int i = 0; i < ids.Length; i++) PutU32(hold, a + 1 + 2 * i, ids[i]);
				}
				else if (name == "SensorName" || name == "Application") PutString(hold, a, (string)v, d.Count);
				else if (d.Count == 1) hold[a] = (ushort)v;
				else if (d.Count == 2 && U32Names.Contains(name)) PutU32(hold, a, (uint)v);
				else if (d.Count == 2) PutF32(hold, a, (float)v);
				else
				{
					var hex = (string)v;
					var b = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
					PutBytes(hold, a, b, d.Count);
				}
			}
			Program.Log("loaded state " + opt.State);
		}

		void Save()
		{
			if (opt.State == null) { Program.Log("save: no state file"); return; }
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(opt.State)));
			File.WriteAllText(opt.State + ".tmp", Snapshot().ToString());
			if (File.Exists(opt.State)) File.Delete(opt.State);
			File.Move(opt.State + ".tmp", opt.State);
			Program.Log("saved state " + opt.State);
		}

		// ---- readings and logs ----

		float AlertLevel(double ratio) => ratio < 0.5 ? 1 : ratio < 0.75 ? 2 : ratio < 0.9 ? 3 : ratio < 1 ? 4 : 5;

		void Step()
		{
			// Oil temperature stays within 40..90 and ambient within 15..35, while condition
			// drifts up by about 0.02 per step with no bound, so the alert level that Measure
			// derives from it rises over a long run.
			oilTemp = Math.Max(40, Math.Min(90, oilTemp + (rnd.NextDouble() - 0.5) * 3));
			ambTemp = Math.Max(15, Math.Min(35, ambTemp + (rnd.NextDouble() - 0.5) * 0.6));
			cond += 0.02 + (rnd.NextDouble() - 0.5) * 0.1;
		}

		void Measure()
		{
			Step();
			int a = InMeasurement;
			PutF32(inp, a, (float)oilTemp);
			PutF32(inp, a + 2, (float)ambTemp);
			PutF32(inp, a + 4, opt.NoOilCond ? float.NaN : (float)cond);
			float eol = Has(SensorRegs.EndOfLife) ? GetF32(hold, SensorRegs.EndOfLife.Address) : 30f;
			float alert = opt.NoOilCond ? AlertLevel(oilTemp / GetF32(hold, SensorRegs.MaxOilTemp.Address)) : AlertLevel(cond / (eol > 0 ? eol : 30));
			inp[a + 6] = (ushort)(short)alert;
			inp[a + 7] = 0;
		}

		// N records ending now, one per log interval; glitches: stamps before 2010 or far ahead, and for firmware
		// below 3.30 single stamps off the interval by whole minutes (what LogDownload.ValidateTimestamps repairs).
		void MakeLogs(int n)
		{
			uint step = Math.Max(60u, GetU32(hold, DisplayRegs.LogInterval.Address));
			uint now = ToSeconds2000(DateTime.Now.AddSeconds(clockOffset));
			now -= now % 60;
			bool old = opt.Fw < new Version(3, 30);
			for (int i = 0; i < n; i++)
			{
				Step();
				uint t = now - (uint)(n - 1 - i) * step;
				if (opt.LogGlitches && i > 0 && i < n - 1 && rnd.Next(40) == 0)
				{
					int g = rnd.Next(old ? 3 : 2);
					if (g == 0) t = (uint)rnd.Next(0, 86400 * 365 * 5);                 // clock reset: 2000..2004
					else if (g == 1) t = now + (uint)(86400.0 * 365 * (2 + rnd.Next(30))); // far future
					else t += (uint)(60 * (1 + rnd.Next(Math.Max(1, (int)(step / 60) - 1))));
				}
				var r = new ushort[LogRecordCount];
				PutU32(r, LogRecTime, t);
				r[LogRecOilTemp] = (ushort)(short)Math.Round(oilTemp * 10);
				r[LogRecAmbTemp] = (ushort)(short)Math.Round(ambTemp * 10);
				r[LogRecCondition] = (ushort)(opt.NoOilCond ? LogMissing : (short)Math.Round(cond * 100));
				logs.Add(r);
			}
			PutU32(inp, InLogCount, (uint)logs.Count);
			Program.Log($"{logs.Count} log records every {step} s up to {FromSeconds2000(now):yyyy-MM-dd HH:mm}" + (opt.LogGlitches ? " with glitches" : ""));
		}

		void FillLogWindow()
		{
			uint first = GetU32(hold, HoldLogSelect);
			for (int k = 0; k < LogWindowRecords; k++)
			{
				long idx = first + k;
				var r = idx < logs.Count ? logs[(int)idx] : new ushort[LogRecordCount];
				Array.Copy(r, 0, inp, InLogWindow + k * LogRecordCount, LogRecordCount);
			}
		}

		// ---- Modbus PDU ----

		// A new image from the bootloader: its TD version is reported and kept in the state file.
		public void Flashed(string td)
		{
			lock (sync) { Bootloader.Apply(opt, flashedTd = td); Identify(); Save(); }
		}

		public bool TakeBootRequest()
		{
			lock (sync) { var b = bootRequest; bootRequest = false; return b; }
		}

		static byte[] Ex(byte fn, byte code) => new[] { (byte)(fn | 0x80), code };

		public byte[] HandlePdu(byte[] pdu)
		{
			lock (sync)
			{
				byte fn = pdu[0];
				if (fn != FnReadHolding && fn != FnReadInput && fn != FnWriteMultiple) return Ex(fn, ExIllegalFunction);
				if (pdu.Length < 5) return Ex(fn, ExIllegalValue);
				int addr = pdu[1] << 8 | pdu[2], count = pdu[3] << 8 | pdu[4];
				if (fn == FnWriteMultiple) return Write(pdu, addr, count);
				if (count < 1 || count > MaxReadCount) return Ex(fn, ExIllegalValue);
				ushort[] src;
				if (fn == FnReadInput)
				{
					if (!InputMapped(addr, count)) return Ex(fn, ExIllegalAddress);
					// Each read touching the measurement block steps the simulation once, so two
					// reads in a row return different values.
					if (Overlaps(addr, count, InMeasurement, MeasurementCount)) Measure();
					if (Overlaps(addr, count, InLogWindow, LogWindowRecords * LogRecordCount)) FillLogWindow();
					src = inp;
				}
				else
				{
					for (int i = addr; i < addr + count; i++) if (i > 0xFFFF || !holdOk[i]) return Ex(fn, ExIllegalAddress);
					if (Overlaps(addr, count, DisplayRegs.Clock.Address, DisplayRegs.Clock.Count) && holdOk[DisplayRegs.Clock.Address])
						PutU32(hold, DisplayRegs.Clock.Address, ToSeconds2000(DateTime.Now.AddSeconds(clockOffset)));
					src = hold;
				}
				var resp = new byte[2 + 2 * count];
				resp[0] = fn;
				resp[1] = (byte)(2 * count);
				Array.Copy(ToWire(src, addr, count), 0, resp, 2, 2 * count);
				return resp;
			}
		}

		static bool Overlaps(int a, int n, int b, int m) => a < b + m && b < a + n;

		bool InputMapped(int addr, int count)
		{
			int end = addr + count;
			if (end <= IdentCount) return true;
			if (kind == KindSensor) return addr >= InMeasurement && end <= InMeasurement + MeasurementCount;
			if (kind == KindDisplayExpress || kind == KindDisplayESP) return addr >= InLogWindow && end <= InLogWindow + LogWindowRecords * LogRecordCount;
			return false;
		}

		byte[] Write(byte[] pdu, int addr, int count)
		{
			const byte fn = FnWriteMultiple;
			if (count < 1 || count > MaxWriteCount || pdu.Length < 6 || pdu[5] != 2 * count || pdu.Length < 6 + 2 * count) return Ex(fn, ExIllegalValue);
			var v = FromWire(pdu, 6, count);
			var ok = new byte[] { fn, pdu[1], pdu[2], pdu[3], pdu[4] };
			if (addr == HoldCommand && count == 1) return Command(v[0]) ? ok : Ex(fn, ExIllegalValue);
			for (int i = addr; i < addr + count; i++) if (i > 0xFFFF || !holdOk[i]) return Ex(fn, ExIllegalAddress);
			// Check the new values on a copy first so a refused write changes nothing.
			var next = (ushort[])hold.Clone();
			Array.Copy(v, 0, next, addr, count);
			if (!Valid(next)) return Ex(fn, ExIllegalValue);
			if (Overlaps(addr, count, DisplayRegs.Clock.Address, DisplayRegs.Clock.Count) && holdOk[DisplayRegs.Clock.Address])
			{
				// Registers of the clock not in this request keep the running clock's value.
				var cur = new ushort[2];
				PutU32(cur, 0, ToSeconds2000(DateTime.Now.AddSeconds(clockOffset)));
				for (int k = 0; k < 2; k++) if (!Overlaps(addr, count, DisplayRegs.Clock.Address + k, 1)) next[DisplayRegs.Clock.Address + k] = cur[k];
				clockOffset = (int)((long)GetU32(next, DisplayRegs.Clock.Address) - ToSeconds2000(DateTime.Now));
				Program.Log("clock set, offset " + clockOffset + " s");
			}
			Array.Copy(next, addr, hold, addr, count);
			if (kind == KindSensor) PutU32(inp, InSerial, GetU32(hold, SensorRegs.SerialNumberWritable.Address));
			if (addr != HoldLogSelect) Program.Log($"write {count} at 0x{addr:X4}");
			return ok;
		}

		bool Valid(ushort[] h)
		{
			if (kind == KindSensor)
			{
				int st = h[SensorRegs.SerialType.Address], code = st & 0x7F;
				if ((st & 0xFF00) != 0 || code < 1 || code > 6) return false;
				if (h[SensorRegs.BaudRateRs485.Address] > 4 || h[SensorRegs.BaudRateCanbus.Address] > 6) return false;
				if (h[SensorRegs.NodeId.Address] > 255 || h[SensorRegs.OnboardAnalyticsEnabled.Address] > 1) return false;
				if (h[SensorRegs.OilPolynomial.Address] > 2 * (SensorRegs.OilPolynomial.Count - 1)) return false;
			}
			if (kind == KindGateway && h[GatewayRegs.SensorSerialNumbers.Address] > GatewayRegs.MaxSensors) return false;
			return true;
		}

		bool Command(ushort c)
		{
			switch (c)
			{
				case CmdSave: Save(); return true;
				case CmdRestart:
					Program.Log("restart: unsaved settings dropped");
					Array.Clear(hold, 0, hold.Length);
					Defaults(); Load(); Identify();
					return true;
				case CmdClearLogs:
					if (kind != KindDisplayExpress && kind != KindDisplayESP) return false;
					logs.Clear(); PutU32(inp, InLogCount, 0); Program.Log("logs cleared");
					return true;
				case CmdBootloader: bootRequest = true; Program.Log("enter bootloader"); return true;
				default: return false;
			}
		}
	}
}
