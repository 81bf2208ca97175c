using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Serial.Devices
{
    /// <summary>What the device does with a setting without knowing its value type.</summary>
    internal interface IParam
    {
        RegDef Reg { get; }
        bool Supported { set; }
        bool IsSupported { get; }
        bool Writable { get; }
        bool HasValue { get; }
        bool IsDirty { get; }
        Task Load(CancellationToken token, SynchronizationContext ctx);
        Task Store(CancellationToken token, SynchronizationContext ctx);
    }

    /// <summary>
    /// One device setting: Actual is the value last read from or written to the device, Target the value
    /// wanted. Target follows the device until it is set. Events caused by I/O are posted to the
    /// SynchronizationContext of the caller; those caused by setting Target or Clear() are raised at once.
    /// </summary>
    public class Param<T> : IParam
    {
        private readonly DeviceBase device;
        private readonly RegDef reg;
        private readonly Func<ushort[], T> decode;
        private readonly Func<T, ushort[]> encode;
        private T actual, target;
        private bool hasActual, edited;

        internal Param(DeviceBase device, RegDef reg, Func<ushort[], T> decode, Func<T, ushort[]> encode, T initial)
        {
            this.device = device;
            this.reg = reg;
            this.decode = decode;
            this.encode = encode;
            actual = target = initial;
        }

        public event EventHandler ActualChanged;
        public event EventHandler TargetChanged;

        public T Actual => actual;

        public T Target
        {
            get => target;
            set
            {
                edited = true;
                if (Same(target, value))
                    return;
                target = value;
                Raise(TargetChanged, null);
            }
        }

        public bool IsSupported { get; private set; }

        /// <summary>Reads the value from the device; Actual and Target both take it.</summary>
        public async Task<T> ReadValue(CancellationToken token = default)
        {
            var ctx = SynchronizationContext.Current;
            T value = await Fetch(token).ConfigureAwait(false);
            edited = false;
            SetActual(value, ctx);
            return value;
        }

        /// <summary>
        /// Writes value to the device at once (without saving it to non-volatile memory). Unless force is
        /// set, nothing is sent when the device is known to hold the value already.
        /// </summary>
        public async Task WriteValue(CancellationToken token, T value, bool force)
        {
            if (!IsSupported || encode == null)
                throw new NotSupportedException("The device does not support writing this setting.");
            if (!force && hasActual && Same(actual, value))
                return;
            var ctx = SynchronizationContext.Current;
            await device.Master.WriteAsync(reg.Address, encode(value), token).ConfigureAwait(false);
            SetActual(value, ctx);
        }

        /// <summary>Drops the wanted value: Target goes back to Actual.</summary>
        public void Clear()
        {
            edited = false;
            if (Same(target, actual))
                return;
            target = actual;
            Raise(TargetChanged, null);
        }

        public static implicit operator T(Param<T> p) => p.Actual;

        /// <summary>Takes a value known to be on the device; Target follows unless it was set.</summary>
        internal void SetActual(T value, SynchronizationContext ctx)
        {
            bool changed = !hasActual || !Same(actual, value);
            actual = value;
            hasActual = true;
            if (!edited && !Same(target, value))
            {
                target = value;
                Raise(TargetChanged, ctx);
            }
            if (changed)
                Raise(ActualChanged, ctx);
        }

        private async Task<T> Fetch(CancellationToken token)
        {
            if (!IsSupported)
                throw new NotSupportedException("The device does not support this setting.");
            return decode(await device.Master.ReadAsync(reg.Input, reg.Address, reg.Count, token).ConfigureAwait(false));
        }

        private void Raise(EventHandler handler, SynchronizationContext ctx)
        {
            if (handler == null)
                return;
            if (ctx != null && ctx != SynchronizationContext.Current)
                ctx.Post(_ => handler(this, EventArgs.Empty), null);
            else
                handler(this, EventArgs.Empty);
        }

        private static bool Same(T a, T b) => a is IStructuralEquatable || b is IStructuralEquatable
            ? StructuralComparisons.StructuralEqualityComparer.Equals(a, b)
            : EqualityComparer<T>.Default.Equals(a, b);

        RegDef IParam.Reg => reg;
        bool IParam.Supported { set => IsSupported = value; }
        bool IParam.Writable => encode != null;
        bool IParam.HasValue => hasActual || edited;
        bool IParam.IsDirty => hasActual ? !Same(target, actual) : edited;

        async Task IParam.Load(CancellationToken token, SynchronizationContext ctx) => SetActual(await Fetch(token).ConfigureAwait(false), ctx);

        async Task IParam.Store(CancellationToken token, SynchronizationContext ctx)
        {
            T value = target;
            await device.Master.WriteAsync(reg.Address, encode(value), token).ConfigureAwait(false);
            edited = false;
            SetActual(value, ctx);
        }
    }
}
