using System;
using System.Text;

namespace Serial
{
    /// <summary>One setting's registers: Id is its bit in the capability bitmap.</summary>
    public sealed class RegDef
    {
        public readonly int Id;
        public readonly ushort Address;
        public readonly int Count;
        public readonly bool Input;

        public RegDef(int id, ushort address, int count, bool input = false)
        {
            Id = id;
            Address = address;
            Count = count;
            Input = input;
        }
    }

    /// <summary>
    /// The Modbus register map shared by the device layer and the device stand-in: addresses, ids and codecs.
    /// Registers are big-endian; 32-bit values and floats high word first; strings and byte blocks high byte first.
    /// </summary>
    public static class RegisterMap
    {
        public const byte Unit = 247;
        public const byte FnReadHolding = 0x03, FnReadInput = 0x04, FnWriteMultiple = 0x10;
        public const int MaxReadCount = 125, MaxWriteCount = 123;
        public const byte ExIllegalFunction = 1, ExIllegalAddress = 2, ExIllegalValue = 3, ExDeviceFailure = 4, ExBusy = 6;

        public const ushort MapVersion = 1;
        public const ushort KindSensor = 1, KindDisplayExpress = 2, KindDisplayESP = 3, KindGateway = 4;

        // Identification block: input registers 0x0000-0x0013, read in one request.
        public const ushort InMapVersion = 0x0000, InKind = 0x0001, InSerial = 0x0002, InFirmware = 0x0004,
            InTdVersion = 0x0007, InCapabilities = 0x000B, InSerialTypes = 0x000D, InProfileType = 0x000E,
            InWiFiAddress = 0x0010, InLogCount = 0x0012;
        public const int IdentCount = 0x14;
        public const int TdVersionBytes = 8;

        // Sensor measurement: oil temp f32 °C, ambient temp f32 °C, condition f32 base unit (NaN = none),
        // alert state i16 (AlertNone = none), status u16.
        public const ushort InMeasurement = 0x0100;
        public const int MeasurementCount = 8;
        public const short AlertNone = 0x7FFF;

        // Display log window: LogWindowRecords records from the index in HoldLogSelect (u32).
        // Record: u32 time (s since 2000, local), i16 oil temp x10 °C, i16 ambient x10 °C,
        // i16 condition x100 base unit (LogMissing = none), u16 flags, u32 reserved.
        public const ushort InLogWindow = 0x0200;
        public const int LogWindowRecords = 15, LogRecordCount = 8;
        public const int LogRecTime = 0, LogRecOilTemp = 2, LogRecAmbTemp = 3, LogRecCondition = 4, LogRecFlags = 5;
        public const short LogMissing = short.MinValue;
        public const ushort HoldLogSelect = 0x2040;

        // Command register (write only).
        public const ushort HoldCommand = 0x0F00;
        public const ushort CmdSave = 1, CmdRestart = 2, CmdClearLogs = 3, CmdBootloader = 0xB007;

        /// <summary>Sensor settings (kind 1).</summary>
        public static class SensorRegs
        {
            public static readonly RegDef SerialType = new RegDef(0, 0x1000, 1);      // u16 code, flag 0x80 self-start
            public static readonly RegDef BaudRateRs485 = new RegDef(1, 0x1001, 1);   // u16 code 0..4 = 9600..115200
            public static readonly RegDef BaudRateCanbus = new RegDef(2, 0x1002, 1);  // u16 code 0..6 = 20k..1M
            public static readonly RegDef NodeId = new RegDef(3, 0x1003, 1);          // u16 0..255
            public static readonly RegDef FilterHysteresis = new RegDef(4, 0x1004, 2); // f32
            public static readonly RegDef PassVariance = new RegDef(5, 0x1006, 2);    // f32
            public static readonly RegDef FilterRollingAvg = new RegDef(6, 0x1008, 1); // u16
            public static readonly RegDef CalGain = new RegDef(7, 0x1009, 2);         // f32
            public static readonly RegDef SerialNumberWritable = new RegDef(8, 0x100B, 2); // u32
            public static readonly RegDef MaxOilTemp = new RegDef(9, 0x100D, 2);      // f32 °C
            public static readonly RegDef OilLifeDays = new RegDef(10, 0x100F, 2);    // f32 days
            public static readonly RegDef OnboardAnalyticsEnabled = new RegDef(11, 0x1011, 1); // u16 0/1
            public static readonly RegDef EndOfLife = new RegDef(12, 0x1012, 2);      // f32 base unit
            public static readonly RegDef SensorName = new RegDef(13, 0x1020, 16);    // 32 bytes UTF-8, NUL padded
            public static readonly RegDef OilNumber = new RegDef(14, 0x1030, 10);     // 10 x u16: Flags, Flavor, Iteration, Range, Reserved0..2, Manufacturer, ProfileType, Viscosity
            public static readonly RegDef OilTable = new RegDef(15, 0x1100, 190);     // 380 bytes
            public static readonly RegDef OilPolynomial = new RegDef(16, 0x11FF, 191); // u16 byte length + up to 380 bytes
            public static readonly RegDef Measurement = new RegDef(17, InMeasurement, MeasurementCount, true);

            public static readonly RegDef[] All = { SerialType, BaudRateRs485, BaudRateCanbus, NodeId, FilterHysteresis,
                PassVariance, FilterRollingAvg, CalGain, SerialNumberWritable, MaxOilTemp, OilLifeDays,
                OnboardAnalyticsEnabled, EndOfLife, SensorName, OilNumber, OilTable, OilPolynomial, Measurement };
        }

        /// <summary>Display settings (kinds 2 and 3).</summary>
        public static class DisplayRegs
        {
            public static readonly RegDef Clock = new RegDef(0, 0x2000, 2);            // u32 s since 2000 local
            public static readonly RegDef LogInterval = new RegDef(1, 0x2002, 2);      // u32 s
            public static readonly RegDef RateOfCondPeriod = new RegDef(2, 0x2004, 2); // u32 s
            public static readonly RegDef DisplayUnits = new RegDef(3, 0x2006, 1);     // u16 EUnits
            public static readonly RegDef BluetoothConfig = new RegDef(4, 0x2007, 1);  // u16 EBluetoothConfig
            public static readonly RegDef Application = new RegDef(5, 0x2010, 16);     // 32 bytes UTF-8
            /// <summary>12 alert limits, f32 base units, in DisplayAlerts order: PosConditionAlarm, PosConditionWarning,
            /// NegConditionWarning, NegConditionAlarm, PosTemperatureAlarm, PosTemperatureWarning, NegTemperatureWarning,
            /// NegTemperatureAlarm, PosRateOfCondAlarm, PosRateOfCondWarning, NegRateOfCondWarning, NegRateOfCondAlarm.</summary>
            public static readonly RegDef[] Alerts = new RegDef[12];
            public static readonly RegDef WiFiAddress = new RegDef(18, InWiFiAddress, 2, true); // u32 IPv4, 0 = none
            public static readonly RegDef Logs = new RegDef(19, InLogCount, 2, true);           // u32 record count
            public static readonly RegDef[] All;

            static DisplayRegs()
            {
                for (int i = 0; i < 12; i++)
                    Alerts[i] = new RegDef(6 + i, (ushort)(0x2020 + 2 * i), 2);
                All = new RegDef[20];
                All[0] = Clock; All[1] = LogInterval; All[2] = RateOfCondPeriod; All[3] = DisplayUnits;
                All[4] = BluetoothConfig; All[5] = Application;
                Array.Copy(Alerts, 0, All, 6, 12);
                All[18] = WiFiAddress; All[19] = Logs;
            }
        }

        /// <summary>Gateway settings (kind 4).</summary>
        public static class GatewayRegs
        {
            public const int MaxSensors = 32;
            /// <summary>u16 count, then MaxSensors x u32 sensor serial numbers (unused ones 0).</summary>
            public static readonly RegDef SensorSerialNumbers = new RegDef(0, 0x3000, 1 + 2 * MaxSensors);
            public static readonly RegDef[] All = { SensorSerialNumbers };
        }

        public static RegDef[] ForKind(ushort kind) =>
            kind == KindSensor ? SensorRegs.All : kind == KindGateway ? GatewayRegs.All :
            kind == KindDisplayExpress || kind == KindDisplayESP ? DisplayRegs.All : new RegDef[0];

        // ---- codecs ----

        public static uint GetU32(ushort[] r, int i) => (uint)r[i] << 16 | r[i + 1];

        public static void PutU32(ushort[] r, int i, uint v)
        {
            r[i] = (ushort)(v >> 16);
            r[i + 1] = (ushort)v;
        }

        public static float GetF32(ushort[] r, int i) => BitConverter.ToSingle(BitConverter.GetBytes(GetU32(r, i)), 0);

        public static void PutF32(ushort[] r, int i, float v) => PutU32(r, i, BitConverter.ToUInt32(BitConverter.GetBytes(v), 0));

        public static byte[] GetBytes(ushort[] r, int i, int byteCount)
        {
            var b = new byte[byteCount];
            for (int k = 0; k < byteCount; k++)
                b[k] = (k & 1) == 0 ? (byte)(r[i + k / 2] >> 8) : (byte)r[i + k / 2];
            return b;
        }

        /// <summary>Writes bytes into regCount registers, zero padded, extra bytes dropped.</summary>
        public static void PutBytes(ushort[] r, int i, byte[] b, int regCount)
        {
            for (int k = 0; k < regCount; k++)
            {
                int hi = 2 * k < b.Length ? b[2 * k] : 0, lo = 2 * k + 1 < b.Length ? b[2 * k + 1] : 0;
                r[i + k] = (ushort)(hi << 8 | lo);
            }
        }

        public static string GetString(ushort[] r, int i, int regCount)
        {
            var b = GetBytes(r, i, 2 * regCount);
            int n = Array.IndexOf(b, (byte)0);
            return Encoding.UTF8.GetString(b, 0, n < 0 ? b.Length : n);
        }

        public static void PutString(ushort[] r, int i, string s, int regCount) =>
            PutBytes(r, i, Encoding.UTF8.GetBytes(s ?? ""), regCount);

        public static readonly DateTime Epoch2000 = new DateTime(2000, 1, 1);

        public static uint ToSeconds2000(DateTime t)
        {
            double s = (t - Epoch2000).TotalSeconds;
            return s <= 0 ? 0 : s >= uint.MaxValue ? uint.MaxValue : (uint)s;
        }

        public static DateTime FromSeconds2000(uint s) => Epoch2000.AddSeconds(s);

        /// <summary>Registers to wire bytes (high byte first).</summary>
        public static byte[] ToWire(ushort[] r, int i, int count) => GetBytes(r, i, 2 * count);

        /// <summary>Wire bytes (high byte first) to registers.</summary>
        public static ushort[] FromWire(byte[] b, int offset, int count)
        {
            var r = new ushort[count];
            for (int k = 0; k < count; k++)
                r[k] = (ushort)(b[offset + 2 * k] << 8 | b[offset + 2 * k + 1]);
            return r;
        }
    }
}
