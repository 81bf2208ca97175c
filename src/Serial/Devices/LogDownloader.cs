/*
 * Reads a display's datalog over Modbus by first writing a record index to the log select register
 * and then reading the log window. InitializeAsync fills LogCount, which GetLastRecordAsync and
 * the date search depend on, so it must run before them. DownloadLogsAsync reads an index range in
 * window-sized pages. StreamLogsAsync binary-searches record dates to narrow that range, then
 * downloads it and filters by date. Each record becomes a DisplayLog.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Common.Units;
using static Serial.RegisterMap;

namespace Serial.Devices
{
    internal sealed class DisplayLog : IDisplayLog
    {
        public DateTime DateTime { get; set; }
        public Temperature OilTemperature { get; set; }
        public Temperature AmbTemperature { get; set; }
        public OilCondition OilCondition { get; set; }
    }

    /// <summary>
    /// Downloads a display's datalogs through the log window: LOG_SELECT picks the first record, the
    /// window then holds up to 15 records from there. Works on the cable and over the network alike.
    /// </summary>
    internal sealed class ModbusLogDownloader : ILogStreamDownloader
    {
        private readonly ModbusMaster master;

        public ModbusLogDownloader(ModbusMaster master)
        {
            this.master = master;
        }

        public bool IsInitialized { get; private set; }

        public uint LogCount { get; private set; }

        /// <summary>
        /// The record count is a 32-bit value spread over two registers. It stays 0 until this call
        /// runs.
        /// </summary>
        public async Task InitializeAsync(CancellationToken token)
        {
            LogCount = GetU32(await master.ReadAsync(true, InLogCount, DisplayRegs.Logs.Count, token).ConfigureAwait(false), 0);
            IsInitialized = true;
        }

        public async IAsyncEnumerable<IDisplayLog> DownloadLogsAsync([EnumeratorCancellation] CancellationToken token, uint start, uint count, IProgress<double> progress)
        {
            // Each pass asks for the smaller of what remains and LogWindowRecords. With a
            // 15-record window, a count of 40 reads pages of 15, 15 and 10.
            for (uint done = 0; done < count;)
            {
                var page = await ReadRecordsAsync(start + done, (int)Math.Min(count - done, (uint)LogWindowRecords), token).ConfigureAwait(false);
                foreach (var log in page)
                    yield return log;
                done += (uint)page.Length;
                // Reports the fraction done, for example 15/40 = 0.375 after the first page.
                progress?.Report((double)done / count);
            }
        }

        public async Task<IDisplayLog> GetFirstRecordAsync() => (await ReadRecordsAsync(0, 1, CancellationToken.None).ConfigureAwait(false))[0];

        public async Task<IDisplayLog> GetLastRecordAsync() => (await ReadRecordsAsync(LogCount - 1, 1, CancellationToken.None).ConfigureAwait(false))[0];

        /// <summary>
        /// The records dated start..end. Records are kept in time order, so the index range is found by
        /// binary search; if the first record is dated after the last one, every record is looked at.
        /// </summary>
        public async IAsyncEnumerable<IDisplayLog> StreamLogsAsync([EnumeratorCancellation] CancellationToken token, DateTime start, DateTime end, IProgress<double> progress)
        {
            // With one record, or with the first record dated after the last, the whole range
            // 0..LogCount is kept. The date filter below then does all the selecting.
            uint first = 0, last = LogCount;
            if (LogCount > 1)
            {
                DateTime min = await TimeAt(0, token).ConfigureAwait(false), max = await TimeAt(LogCount - 1, token).ConfigureAwait(false);
                if (min <= max)
                {
                    // first is the first index dated on or after start. last is the first index
                    // dated after end, so last is exclusive and last - first is the record count.
                    first = await Search(start, false, min, max, token).ConfigureAwait(false);
                    last = await Search(end, true, min, max, token).ConfigureAwait(false);
                }
            }
            // An empty range still reports full progress before the stream ends.
            if (last <= first)
            {
                progress?.Report(1.0);
                yield break;
            }
            await foreach (var log in DownloadLogsAsync(token, first, last - first, progress).ConfigureAwait(false))
            {
                // The filter is still needed because the index range can hold records with
                // glitched dates, or can be the unsorted full range.
                if (log.DateTime >= start && log.DateTime <= end)
                    yield return log;
            }
        }

        /// <summary>
        /// The first index whose record is dated after time (inclusive: on or after time). A record dated
        /// outside min..max (a clock glitch) says nothing about its place, so the next one is looked at instead.
        /// </summary>
        private async Task<uint> Search(DateTime time, bool after, DateTime min, DateTime max, CancellationToken token)
        {
            uint lo = 0, hi = LogCount;
            while (lo < hi)
            {
                // Computing lo + (hi - lo) / 2 keeps the sum from overflowing uint. probe starts
                // at mid and moves forward past records dated outside min..max.
                uint mid = lo + (hi - lo) / 2, probe = mid;
                DateTime t;
                while ((t = await TimeAt(probe, token).ConfigureAwait(false)) < min || t > max)
                {
                    if (++probe == hi)
                        break;
                }
                // If every record from mid up to hi is glitched, none of them can place time, so
                // the search keeps only the left half.
                if (probe == hi)
                    hi = mid;
                else if (after ? t <= time : t < time)
                    lo = probe + 1;
                else
                    hi = mid;
            }
            return lo;
        }

        private async Task<DateTime> TimeAt(uint index, CancellationToken token) =>
            (await ReadRecordsAsync(index, 1, token).ConfigureAwait(false))[0].DateTime;

        private async Task<DisplayLog[]> ReadRecordsAsync(uint index, int count, CancellationToken token)
        {
            // The 32-bit index goes high word first. For example, 70000 is written as 1 and 4464.
            await master.WriteAsync(HoldLogSelect, new[] { (ushort)(index >> 16), (ushort)index }, token).ConfigureAwait(false);
            // Record i starts at offset i * LogRecordCount in the block that is read.
            var r = await master.ReadAsync(true, InLogWindow, count * LogRecordCount, token).ConfigureAwait(false);
            var logs = new DisplayLog[count];
            for (int i = 0; i < count; i++)
            {
                int o = i * LogRecordCount;
                logs[i] = new DisplayLog
                {
                    DateTime = FromSeconds2000(GetU32(r, o + LogRecTime)),
                    OilTemperature = new Temperature(Scaled(r[o + LogRecOilTemp], 10), Temperature.Celsius),
                    AmbTemperature = new Temperature(Scaled(r[o + LogRecAmbTemp], 10), Temperature.Celsius),
                    OilCondition = new OilCondition(Scaled(r[o + LogRecCondition], 100), OilCondition.BaseUnit),
                };
            }
            return logs;
        }

        /// <summary>
        /// The raw value is read as signed 16-bit. For example, 0xFF38 is -200, which divided by 10
        /// gives -20.0. The LogMissing marker becomes NaN instead.
        /// </summary>
        private static double Scaled(ushort raw, double div) => (short)raw == LogMissing ? double.NaN : (short)raw / div;
    }
}
