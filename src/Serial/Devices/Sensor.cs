/*
 * Models the oil condition sensor. The constructor registers each setting with its register codec
 * through Add, in the order ReadAsync and WriteAsync visit them. Identified keeps two words of the
 * identification block, the supported protocol bitmask and the oil profile type, for the query
 * methods. The enums name the raw register codes, often with several aliases per value. Static
 * codecs handle the ten-word oil number, the fixed table, the length-prefixed polynomial and the
 * live reading.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Common;
using Common.Units;
using static Serial.RegisterMap;

namespace Serial.Devices
{
    /// <summary>An oil condition sensor (device kind 1), found at 9600 baud.</summary>
    public class Sensor : DeviceBase
    {
        /// <summary>The sensor's field-bus protocol (register value); ArbitraryAddressCapable is the self-start flag.</summary>
        [Flags]
        public enum ESerialType
        {
            /// <summary>
            /// Protocol codes 1 to 6 are plain numbers, not bits; only 0x80 is a flag, so Modbus
            /// with self-start is 0x82.
            /// </summary>
            NotArbitraryAddressCapable = 0,
            PeltaRen = 1,
            Peltaren = PeltaRen,
            Modbus = 2,
            CanOpen = 3,
            Canbus = CanOpen,
            J1939 = 4,
            Canbus1939 = J1939,
            Sense1Gateway = 5,
            Sense1DisplayExpress = 6,
            ArbitraryAddressCapable = 0x80,
            CanSelfStart = ArbitraryAddressCapable,
        }

        /// <summary>
        /// Register codes 0 to 4, each speed having several alias names of the same value.
        /// </summary>
        public enum EBaudRateRs485
        {
            Oqde = 0,
            k9600 = Oqde,
            Kbps19_2 = 1,
            k19200 = Kbps19_2,
            Baud19k2 = Kbps19_2,
            Kbps38_4 = 2,
            k38400 = Kbps38_4,
            Kbps57_6 = 3,
            k57600 = Kbps57_6,
            Kbps115_2 = 4,
            k115200 = Kbps115_2,
        }

        public enum EBaudRateCanbus
        {
            Kbps20 = 0,
            k20 = Kbps20,
            Kbps50 = 1,
            k50 = Kbps50,
            Kbps125 = 2,
            k125 = Kbps125,
            Kbps250 = 3,
            k250 = Kbps250,
            Kbps500 = 4,
            k500 = Kbps500,
            Kbps800 = 5,
            k800 = Kbps800,
            Mbps1 = 6,
            k1000 = Mbps1,
        }

        /// <summary>J1939 uses the CAN bit-rate register: the values equal those of EBaudRateCanbus.</summary>
        public enum EBaudRateJ1939
        {
            /// <summary>
            /// Defined by cast so the two enums cannot drift apart.
            /// </summary>
            Kbps250 = (int)EBaudRateCanbus.Kbps250,
            k250 = Kbps250,
            Kbps500 = (int)EBaudRateCanbus.Kbps500,
            k500 = Kbps500,
        }

        /// <summary>
        /// Bit code-1 set means that protocol code is offered; zero until identified.
        /// </summary>
        private ushort serialTypes;
        private ushort profileType;

        public Sensor(SerialPort port) : base(port, KindSensor)
        {
            // The whole word is written, so the 0x80 self-start flag travels with the protocol
            // code.
            SerialType = Add(SensorRegs.SerialType, r => (ESerialType)r[0], v => U16((int)v));
            BaudRateRs485 = Add(SensorRegs.BaudRateRs485, r => (EBaudRateRs485)r[0], v => U16((int)v));
            BaudRateCanbus = Add(SensorRegs.BaudRateCanbus, r => (EBaudRateCanbus)r[0], v => U16((int)v));
            // Only the low byte is kept on read: a register of 0x0123 gives node 0x23.
            NodeId = Add(SensorRegs.NodeId, r => (byte)r[0], v => U16(v));
            FilterHysteresis = Add(SensorRegs.FilterHysteresis, r => GetF32(r, 0), F32);
            PassVariance = Add(SensorRegs.PassVariance, r => GetF32(r, 0), F32);
            FilterRollingAvg = Add(SensorRegs.FilterRollingAvg, r => (int)r[0], v => U16(v));
            CalGain = Add(SensorRegs.CalGain, r => GetF32(r, 0), F32);
            SerialNumberWritable = Add(SensorRegs.SerialNumberWritable, r => GetU32(r, 0), U32);
            MaxOilTemp = Add(SensorRegs.MaxOilTemp, r => GetF32(r, 0), F32);
            OilLifeDays = Add(SensorRegs.OilLifeDays, r => GetF32(r, 0), F32);
            // Any non-zero word reads as true; true is written as 1.
            OnboardAnalyticsEnabled = Add(SensorRegs.OnboardAnalyticsEnabled, r => r[0] != 0, v => U16(v ? 1 : 0));
            EndOfLife = Add(SensorRegs.EndOfLife, r => new OilCondition(GetF32(r, 0), OilCondition.BaseUnit), v => F32((float)v.BaseValue));
            SensorName = Add(SensorRegs.SensorName, r => GetString(r, 0, SensorRegs.SensorName.Count), v => Str(v, SensorRegs.SensorName.Count), "");
            OilNumber = Add(SensorRegs.OilNumber, DecodeOilNumber, EncodeOilNumber);
            OilTable = Add(SensorRegs.OilTable, r => GetBytes(r, 0, 2 * SensorRegs.OilTable.Count), EncodeTable, new byte[0]);
            // Register 0 holds the byte length, clamped to the room in the registers after it:
            // were the block 191 registers, at most 380 bytes, so a stored 400 yields 380.
            OilPolynomial = Add(SensorRegs.OilPolynomial, r => GetBytes(r, 1, Math.Min((int)r[0], 2 * (r.Length - 1))), EncodePolynomial, new byte[0]);
            // No encoder, so WriteAsync never writes the reading and WriteValue throws.
            Measurement = Add(SensorRegs.Measurement, DecodeReading, null);
        }

        public Param<ESerialType> SerialType { get; }
        public Param<EBaudRateRs485> BaudRateRs485 { get; }
        public Param<EBaudRateCanbus> BaudRateCanbus { get; }
        public Param<byte> NodeId { get; }
        public Param<float> FilterHysteresis { get; }
        public Param<float> PassVariance { get; }
        public Param<int> FilterRollingAvg { get; }
        public Param<float> CalGain { get; }
        public Param<uint> SerialNumberWritable { get; }
        /// <summary>°C.</summary>
        public Param<float> MaxOilTemp { get; }
        public Param<float> OilLifeDays { get; }
        public Param<bool> OnboardAnalyticsEnabled { get; }
        public Param<OilCondition> EndOfLife { get; }
        /// <summary>At most 32 UTF-8 bytes.</summary>
        public Param<string> SensorName { get; }
        public Param<OilInfo.SerialNumber> OilNumber { get; }
        /// <summary>380-byte oil table (first-generation profile).</summary>
        public Param<byte[]> OilTable { get; }
        /// <summary>Oil polynomial (second-generation profile), up to 380 bytes.</summary>
        public Param<byte[]> OilPolynomial { get; }
        /// <summary>The live reading; read only.</summary>
        public Param<Reading> Measurement { get; }

        /// <summary>Name of the oil chosen for this sensor in this program.</summary>
        public string OilName { get; set; }

        /// <summary>The firmware's TD version, e.g. "4.062".</summary>
        public string TDVersion => TDVersionText;

        /// <summary>
        /// With serialTypes 0x0006, bits 1 and 2 are set, giving Modbus (2) and CanOpen (3). The
        /// result is a snapshot list, empty before identification.
        /// </summary>
        public IEnumerable<ESerialType> GetSupportedSerialTypes() =>
            Enumerable.Range(1, 6).Where(code => (serialTypes >> (code - 1) & 1) != 0).Select(code => (ESerialType)code).ToList();

        public OilInfo.EProfileType GetOilProfileType() => (OilInfo.EProfileType)profileType;

        /// <summary>
        /// Runs inside InitializeAsync after the common identification fields are taken.
        /// </summary>
        internal override void Identified(ushort[] id, uint caps, SynchronizationContext ctx)
        {
            serialTypes = id[InSerialTypes];
            profileType = id[InProfileType];
        }

        private static OilInfo.SerialNumber DecodeOilNumber(ushort[] r) => new OilInfo.SerialNumber
        {
            Flags = r[0], Flavor = r[1], Iteration = r[2], Range = r[3], Reserved0 = r[4], Reserved1 = r[5], Reserved2 = r[6],
            Manufacturer = r[7], ProfileType = (OilInfo.EProfileType)r[8], Viscosity = r[9],
        };

        /// <summary>
        /// Same field order as DecodeOilNumber, so a decoded value encodes back to the same ten
        /// words; each field is cast to ushort.
        /// </summary>
        private static ushort[] EncodeOilNumber(OilInfo.SerialNumber v) => new[] { v.Flags, v.Flavor, v.Iteration, v.Range,
            v.Reserved0, v.Reserved1, v.Reserved2, v.Manufacturer, (int)v.ProfileType, v.Viscosity }.Select(x => (ushort)x).ToArray();

        private static ushort[] EncodeTable(byte[] v)
        {
            // Starts zeroed at the table's full register count, so every write covers the whole
            // table; null is taken as empty.
            var r = new ushort[SensorRegs.OilTable.Count];
            PutBytes(r, 0, v ?? new byte[0], r.Length);
            return r;
        }

        private static ushort[] EncodePolynomial(byte[] v)
        {
            var r = new ushort[SensorRegs.OilPolynomial.Count];
            v = v ?? new byte[0];
            // Mirrors the decode lambda: the length word is clamped to the byte room after it, and
            // the bytes start at register 1.
            r[0] = (ushort)Math.Min(v.Length, 2 * (r.Length - 1));
            PutBytes(r, 1, v, r.Length - 1);
            return r;
        }

        /// <summary>
        /// Time is the PC clock at decoding, not a device time stamp; registers 0–1 hold the oil
        /// temperature and 2–3 the ambient temperature, in Celsius.
        /// </summary>
        private static Reading DecodeReading(ushort[] r)
        {
            // Registers 4 and 5 hold the condition; NaN there means no condition, reported as
            // null.
            float cond = GetF32(r, 4);
            // Read signed, so 0xFFFF compares as -1; a value matching AlertNone yields a null
            // AlertState.
            short alert = (short)r[6];
            return new Reading
            {
                Time = DateTime.Now,
                OilTemp = new Temperature(GetF32(r, 0), Temperature.Celsius),
                AmbTemp = new Temperature(GetF32(r, 2), Temperature.Celsius),
                OilCond = float.IsNaN(cond) ? (OilCondition?)null : new OilCondition(cond, OilCondition.BaseUnit),
                AlertState = alert == AlertNone ? (float?)null : alert,
            };
        }
    }
}
