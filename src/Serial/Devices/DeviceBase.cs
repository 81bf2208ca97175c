using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Common.Exceptions;
using static Serial.RegisterMap;

namespace Serial.Devices
{
    /// <summary>
    /// A device on the configuration link (Modbus, unit 247). The page opens the port and hands it over;
    /// Dispose closes it, and so does an I/O error, so the pages see the port lost.
    /// </summary>
    public abstract class DeviceBase : IDevice, IDisposable
    {
        private const int ProbeIntervalMs = 250;

        private readonly ushort kind;
        private readonly List<IParam> parameters = new List<IParam>();
        private bool identified;

        protected DeviceBase(SerialPort port, ushort kind) : this(new RtuLink(port), kind)
        {
            Port = port;
        }

        internal DeviceBase(ModbusLink link, ushort kind)
        {
            this.kind = kind;
            Master = new ModbusMaster(link);
            SerialNumber = new Param<uint>(this, new RegDef(-1, InSerial, 2, true), r => GetU32(r, 0), null, 0);
            FwVersion = new Param<Version>(this, new RegDef(-1, InFirmware, 3, true), r => new Version(r[0], r[1], r[2]), null, new Version(0, 0));
            ((IParam)SerialNumber).Supported = true;
            ((IParam)FwVersion).Supported = true;
        }

        /// <summary>The port the device was found on (null for a display reached over the network).</summary>
        public SerialPort Port { get; }

        public Param<uint> SerialNumber { get; }

        public Param<Version> FwVersion { get; }

        internal ModbusMaster Master { get; }

        /// <summary>
        /// Identifies the device: kind, serial number, firmware, TD version and capabilities. Also the
        /// presence check of the search pages, which call it back to back, so probes on one port are at
        /// least 250 ms apart. Throws TimeoutException when nothing answers and WrongDeviceException when
        /// another kind of device, or another device than the one found first, answers.
        /// </summary>
        public async Task InitializeAsync(CancellationToken token)
        {
            var ctx = SynchronizationContext.Current;
            var state = Master.State;
            int wait = ProbeIntervalMs - (Environment.TickCount - state.LastProbe);
            if (wait > 0)
                await Task.Delay(wait, token).ConfigureAwait(false);
            state.LastProbe = Environment.TickCount;

            ushort[] id = await Master.ReadAsync(true, InMapVersion, IdentCount, token, true).ConfigureAwait(false);
            if (id[InKind] != kind)
                throw new WrongDeviceException($"The device is of kind {id[InKind]}, not {kind}.");
            uint serial = GetU32(id, InSerial);
            if (identified && serial != SerialNumber.Actual)
                throw new WrongDeviceException($"Another device ({serial}) now answers on this port.");

            uint caps = GetU32(id, InCapabilities);
            foreach (var p in parameters)
                p.Supported = (caps >> p.Reg.Id & 1) != 0;
            TDVersionText = GetString(id, InTdVersion, TdVersionBytes / 2).Trim();
            SerialNumber.SetActual(serial, ctx);
            FwVersion.SetActual(new Version(id[InFirmware], id[InFirmware + 1], id[InFirmware + 2]), ctx);
            Identified(id, caps, ctx);
            identified = true;
        }

        /// <summary>Reads every supported setting; Targets follow unless set. Progress runs 0..1.</summary>
        public async Task ReadAsync(CancellationToken token, IProgress<double> progress)
        {
            var ctx = SynchronizationContext.Current;
            var list = parameters.Where(p => p.IsSupported && !p.Reg.Input).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                await list[i].Load(token, ctx).ConfigureAwait(false);
                progress?.Report((i + 1.0) / list.Count);
            }
            progress?.Report(1.0);
        }

        /// <summary>
        /// Writes every supported setting whose Target differs from the device's value (with force, every
        /// supported setting with a known value), then saves to non-volatile memory. Progress runs 0..1.
        /// </summary>
        public async Task WriteAsync(CancellationToken token, bool force, IProgress<double> progress)
        {
            var ctx = SynchronizationContext.Current;
            var list = parameters.Where(p => p.IsSupported && p.Writable && (force ? p.HasValue : p.IsDirty)).ToList();
            progress?.Report(0.0);
            for (int i = 0; i < list.Count; i++)
            {
                await list[i].Store(token, ctx).ConfigureAwait(false);
                progress?.Report((i + 1.0) / (list.Count + 1));
            }
            await Master.WriteAsync(HoldCommand, new[] { CmdSave }, token).ConfigureAwait(false);
            progress?.Report(1.0);
        }

        public void Dispose()
        {
            Master.Close();
        }

        internal string TDVersionText { get; private set; } = "";

        /// <summary>What a device class takes from the identification block besides the common part.</summary>
        internal virtual void Identified(ushort[] id, uint caps, SynchronizationContext ctx) { }

        internal Param<T> Add<T>(RegDef reg, Func<ushort[], T> decode, Func<T, ushort[]> encode, T initial = default)
        {
            var p = new Param<T>(this, reg, decode, encode, initial);
            parameters.Add(p);
            return p;
        }

        // ---- codecs for the settings ----

        internal static ushort[] U16(int v) => new[] { (ushort)v };

        internal static ushort[] U32(uint v)
        {
            var r = new ushort[2];
            PutU32(r, 0, v);
            return r;
        }

        internal static ushort[] F32(float v)
        {
            var r = new ushort[2];
            PutF32(r, 0, v);
            return r;
        }

        internal static ushort[] Str(string s, int count)
        {
            var r = new ushort[count];
            PutString(r, 0, s, count);
            return r;
        }
    }
}
