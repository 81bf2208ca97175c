/*
 * Declares the contracts the pages program against: IDevice for any device, plus one small
 * interface per capability. A page can test a device for alerts, units, Bluetooth or Wi-Fi and
 * reach just those settings. The log interfaces describe datalog records and their download.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Common.Units;

namespace Serial.Devices
{
    public interface IDevice
    {
        Param<uint> SerialNumber { get; }
        Param<Version> FwVersion { get; }
    }

    public interface IDisplay : IDevice { }

    /// <summary>
    /// Twelve thresholds: an alarm and a warning on both the positive and the negative side for
    /// condition, temperature and rate of condition.
    /// </summary>
    public interface IHaveAlerts
    {
        Param<OilCondition> PosConditionAlarm { get; }
        Param<OilCondition> PosConditionWarning { get; }
        Param<OilCondition> NegConditionWarning { get; }
        Param<OilCondition> NegConditionAlarm { get; }
        Param<Temperature> PosTemperatureAlarm { get; }
        Param<Temperature> PosTemperatureWarning { get; }
        Param<Temperature> NegTemperatureWarning { get; }
        Param<Temperature> NegTemperatureAlarm { get; }
        Param<RateOfCondition> PosRateOfCondAlarm { get; }
        Param<RateOfCondition> PosRateOfCondWarning { get; }
        Param<RateOfCondition> NegRateOfCondWarning { get; }
        Param<RateOfCondition> NegRateOfCondAlarm { get; }

        /// <summary>The twelve Targets as one set.</summary>
        DisplayAlerts ToAlertStructure();
    }

    public interface IHaveUnits
    {
        /// <summary>The units a display shows: one temperature bit and one condition bit.</summary>
        [Flags]
        public enum EUnits
        {
            Celsius = 1,
            Fahrenheit = 2,
            /// <summary>
            /// The masks pick one part out of a combined value: Fahrenheit | OilQualityIndex is 10,
            /// 10 &amp; TempUnitMask is 2 and 10 &amp; CondUnitMask is 8.
            /// </summary>
            TempUnitMask = Celsius | Fahrenheit,
            LossFactor = 4,
            /// <summary>
            /// The short names are aliases with the same values, so either spelling casts from the
            /// same register value.
            /// </summary>
            Df = LossFactor,
            OilQualityIndex = 8,
            Iq = OilQualityIndex,
            TanDelta = 16,
            Tdn = TanDelta,
            CondUnitMask = LossFactor | OilQualityIndex | TanDelta,
        }

        Param<EUnits> DisplayUnits { get; }
    }

    public interface IHaveBluetooth
    {
        [Flags]
        public enum EBluetoothConfig
        {
            Enabled = 1,
        }

        Param<EBluetoothConfig> BluetoothConfig { get; }
    }

    public interface IHaveWiFi
    {
        Param<IPAddress> WiFiIpv4Address { get; }
    }

    /// <summary>One datalog record of a display.</summary>
    public interface IDisplayLog
    {
        /// <summary>
        /// Settable, unlike the measurements, so a record's time stamp can be replaced after the
        /// record is built.
        /// </summary>
        DateTime DateTime { get; set; }
        Temperature OilTemperature { get; }
        Temperature AmbTemperature { get; }
        /// <summary>NaN when the record holds no condition.</summary>
        OilCondition OilCondition { get; }
    }

    public interface ILogDownloader
    {
        bool IsInitialized { get; }
        uint LogCount { get; }
        Task InitializeAsync(CancellationToken token);
        IAsyncEnumerable<IDisplayLog> DownloadLogsAsync(CancellationToken token, uint start, uint count, IProgress<double> progress);
    }

    /// <summary>
    /// Adds time-based access on top of the index-based download: the first and last records, and a
    /// stream between two dates.
    /// </summary>
    public interface ILogStreamDownloader : ILogDownloader
    {
        Task<IDisplayLog> GetFirstRecordAsync();
        Task<IDisplayLog> GetLastRecordAsync();
        IAsyncEnumerable<IDisplayLog> StreamLogsAsync(CancellationToken token, DateTime start, DateTime end, IProgress<double> progress);
    }
}
