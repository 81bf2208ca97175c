/*
 * Gives the two display kinds their shared settings. Each constructor passes its port or link to
 * DeviceBase and then registers every setting through Add, which fixes the order ReadAsync and
 * WriteAsync walk them in. Identified runs from InitializeAsync after the capability bits have set
 * each setting's Supported flag. It records whether datalogs can be downloaded and takes the Wi-Fi
 * address straight from the identification block. Settings that differ between kinds sit in
 * internal properties that each subclass republishes, and static codec pairs turn register words
 * into unit-bearing values and back.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Threading;
using Common.Units;
using static Serial.RegisterMap;

namespace Serial.Devices
{
    /// <summary>A display (device kinds 2 and 3), found at 115200 baud.</summary>
    public abstract class Display : DeviceBase, IDisplay
    {
        /// <summary>
        /// Assigned from the return value of AddSettings, because a readonly field can only be set
        /// in the constructor itself; Application reads and writes its Target as a plain string.
        /// </summary>
        private readonly Param<string> application;
        /// <summary>
        /// Created on the first GetLogDownloader call once logs are known to be supported, then
        /// reused.
        /// </summary>
        private ModbusLogDownloader downloader;
        /// <summary>
        /// False until InitializeAsync has run Identified, so GetLogDownloader returns null before
        /// identification.
        /// </summary>
        private bool logsSupported;

        protected Display(SerialPort port, ushort kind) : base(port, kind)
        {
            application = AddSettings();
        }

        internal Display(ModbusLink link, ushort kind) : base(link, kind)
        {
            application = AddSettings();
        }

        /// <summary>Device clock minus PC clock; writing sets the device clock to the PC clock plus Target.</summary>
        public Param<TimeSpan> TimeOffset { get; private set; }

        /// <summary>The application the display is set up for (e.g. "Engine"), written with the settings.</summary>
        public string Application
        {
            get => application.Target;
            // Assigning marks the setting edited even when the value is unchanged, so Target stops
            // following the device; WriteAsync still skips it while Actual is known and equal.
            set => application.Target = value;
        }

        public Param<OilCondition> PosConditionAlarm { get; private set; }
        public Param<OilCondition> PosConditionWarning { get; private set; }
        public Param<OilCondition> NegConditionWarning { get; private set; }
        public Param<OilCondition> NegConditionAlarm { get; private set; }
        public Param<Temperature> PosTemperatureAlarm { get; private set; }
        public Param<Temperature> PosTemperatureWarning { get; private set; }
        public Param<Temperature> NegTemperatureWarning { get; private set; }
        public Param<Temperature> NegTemperatureAlarm { get; private set; }
        public Param<RateOfCondition> PosRateOfCondAlarm { get; private set; }
        public Param<RateOfCondition> PosRateOfCondWarning { get; private set; }
        public Param<RateOfCondition> NegRateOfCondWarning { get; private set; }
        public Param<RateOfCondition> NegRateOfCondAlarm { get; private set; }
        public Param<IHaveUnits.EUnits> DisplayUnits { get; private set; }

        public DisplayAlerts ToAlertStructure() => new DisplayAlerts
        {
            PosConditionAlarm = PosConditionAlarm.Target,
            PosConditionWarning = PosConditionWarning.Target,
            NegConditionWarning = NegConditionWarning.Target,
            NegConditionAlarm = NegConditionAlarm.Target,
            PosTemperatureAlarm = PosTemperatureAlarm.Target,
            PosTemperatureWarning = PosTemperatureWarning.Target,
            NegTemperatureWarning = NegTemperatureWarning.Target,
            NegTemperatureAlarm = NegTemperatureAlarm.Target,
            PosRateOfCondAlarm = PosRateOfCondAlarm.Target,
            PosRateOfCondWarning = PosRateOfCondWarning.Target,
            NegRateOfCondWarning = NegRateOfCondWarning.Target,
            NegRateOfCondAlarm = NegRateOfCondAlarm.Target,
        };

        /// <summary>The datalog downloader, or null when the display offers no download on this link.</summary>
        public ILogDownloader GetLogDownloader() => logsSupported ? downloader ?? (downloader = new ModbusLogDownloader(Master)) : null;

        internal override void Identified(ushort[] id, uint caps, SynchronizationContext ctx)
        {
            // Tests bit number Logs.Id of the capability word: were Id 3 and caps 0x000A, (0x000A
            // >> 3) & 1 is 1, so downloads are offered.
            logsSupported = (caps >> DisplayRegs.Logs.Id & 1) != 0;
            // InitializeAsync set WiFiParam's Supported flag from the same capability word before
            // calling this method, so the address is taken only when the display has Wi-Fi.
            if (WiFiParam.IsSupported)
                WiFiParam.SetActual(Address(id, InWiFiAddress), ctx);
        }

        private Param<string> AddSettings()
        {
            // Actual is the device clock minus the PC clock at the moment of reading, and writing
            // stores PC now plus Target, so a Target of zero sets the device to PC time. A device
            // 10 s ahead reads as about 00:00:10, and each read differs slightly.
            TimeOffset = Add(DisplayRegs.Clock, r => FromSeconds2000(GetU32(r, 0)) - DateTime.Now, v => U32(ToSeconds2000(DateTime.Now + v)));
            // Registered here so that the settings keep the register order.
            LogIntervalParam = Add(DisplayRegs.LogInterval, Seconds, Seconds);
            RateOfCondPeriodParam = Add(DisplayRegs.RateOfCondPeriod, Seconds, Seconds);
            DisplayUnits = Add(DisplayRegs.DisplayUnits, r => (IHaveUnits.EUnits)r[0], v => U16((int)v));
            BluetoothParam = Add(DisplayRegs.BluetoothConfig, r => (IHaveBluetooth.EBluetoothConfig)r[0], v => U16((int)v));
            var app = Add(DisplayRegs.Application, r => GetString(r, 0, DisplayRegs.Application.Count), v => Str(v, DisplayRegs.Application.Count), "");
            // Indexed by order: for each quantity, positive alarm, positive warning, negative
            // warning, then negative alarm, matching the properties.
            var a = DisplayRegs.Alerts;
            PosConditionAlarm = Add(a[0], Condition, Condition);
            PosConditionWarning = Add(a[1], Condition, Condition);
            NegConditionWarning = Add(a[2], Condition, Condition);
            NegConditionAlarm = Add(a[3], Condition, Condition);
            PosTemperatureAlarm = Add(a[4], Temp, Temp);
            PosTemperatureWarning = Add(a[5], Temp, Temp);
            NegTemperatureWarning = Add(a[6], Temp, Temp);
            NegTemperatureAlarm = Add(a[7], Temp, Temp);
            PosRateOfCondAlarm = Add(a[8], Rate, Rate);
            PosRateOfCondWarning = Add(a[9], Rate, Rate);
            NegRateOfCondWarning = Add(a[10], Rate, Rate);
            NegRateOfCondAlarm = Add(a[11], Rate, Rate);
            // No encoder, so the address is read only: WriteAsync leaves it out and WriteValue
            // throws NotSupportedException. Until it is read, it holds IPAddress.Any.
            WiFiParam = Add(DisplayRegs.WiFiAddress, r => Address(r, 0), null, IPAddress.Any);
            return app;
        }

        /// <summary>
        /// Internal so each display class republishes only what it has: DisplayExpress the two
        /// intervals, DisplayESP Bluetooth and Wi-Fi.
        /// </summary>
        internal Param<TimeSpan> LogIntervalParam { get; private set; }
        internal Param<TimeSpan> RateOfCondPeriodParam { get; private set; }
        internal Param<IHaveBluetooth.EBluetoothConfig> BluetoothParam { get; private set; }
        internal Param<IPAddress> WiFiParam { get; private set; }

        private static IPAddress Address(ushort[] r, int i) => new IPAddress(GetBytes(r, i, 4));
        private static TimeSpan Seconds(ushort[] r) => TimeSpan.FromSeconds(GetU32(r, 0));
        /// <summary>
        /// Rounded to whole seconds and clamped at zero, so 90.4 s is stored as 90 and a negative
        /// span as 0; Math.Round rounds halves to even, so 2.5 s becomes 2.
        /// </summary>
        private static ushort[] Seconds(TimeSpan v) => U32((uint)Math.Max(0, Math.Round(v.TotalSeconds)));
        private static OilCondition Condition(ushort[] r) => new OilCondition(GetF32(r, 0), OilCondition.BaseUnit);
        private static ushort[] Condition(OilCondition v) => F32((float)v.BaseValue);
        private static Temperature Temp(ushort[] r) => new Temperature(GetF32(r, 0), Temperature.Celsius);
        private static ushort[] Temp(Temperature v) => F32((float)v.ValueAs(Temperature.Celsius));
        private static RateOfCondition Rate(ushort[] r) => new RateOfCondition(GetF32(r, 0), RateOfCondition.BaseUnit);

        // Value per base unit, so that the register holds the base value whatever unit Value reads in.
        private static ushort[] Rate(RateOfCondition v)
        {
            double perBase = new RateOfCondition(1, RateOfCondition.BaseUnit).Value;
            // If Value reads in a unit where one base unit is 60, a Value of 120 is written as 2;
            // a zero factor writes Value unchanged.
            return F32((float)(perBase == 0 ? v.Value : v.Value / perBase));
        }
    }

    /// <summary>Display Express (OQDe, device kind 2).</summary>
    public class DisplayExpress : Display, IHaveAlerts, IHaveUnits
    {
        public DisplayExpress(SerialPort port) : base(port, KindDisplayExpress) { }

        public Param<TimeSpan> LogInterval => LogIntervalParam;

        /// <summary>One of RateOfCondition.StandardTimePeriods.</summary>
        public Param<TimeSpan> RateOfCondPeriod => RateOfCondPeriodParam;
    }

    /// <summary>Display with Bluetooth and Wi-Fi (device kind 3), on the cable or over the network.</summary>
    public class DisplayESP : Display, IHaveAlerts, IHaveUnits, IHaveBluetooth, IHaveWiFi
    {
        public DisplayESP(SerialPort port) : base(port, KindDisplayESP) { }

        /// <summary>The Wi-Fi route: Modbus TCP to the display's address, same registers as on the cable.</summary>
        public DisplayESP(IPAddress address, int tcpPort = 502) : base(new TcpLink(address, tcpPort), KindDisplayESP) { }

        public Param<IHaveBluetooth.EBluetoothConfig> BluetoothConfig => BluetoothParam;

        public Param<IPAddress> WiFiIpv4Address => WiFiParam;
    }
}
