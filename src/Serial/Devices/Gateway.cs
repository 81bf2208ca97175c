using System;
using System.IO.Ports;
using System.Linq;
using static Serial.RegisterMap;

namespace Serial.Devices
{
    /// <summary>A gateway (device kind 4): polls the sensors whose serial numbers it holds.</summary>
    public class Gateway : DeviceBase
    {
        public Gateway(SerialPort port) : base(port, KindGateway)
        {
            SensorSerialNumbers = Add(GatewayRegs.SensorSerialNumbers, Decode, Encode, new uint[0]);
        }

        /// <summary>The serial numbers of the sensors the gateway polls (at most GatewayRegs.MaxSensors).</summary>
        public Param<uint[]> SensorSerialNumbers { get; }

        private static uint[] Decode(ushort[] r) =>
            Enumerable.Range(0, Math.Min((int)r[0], GatewayRegs.MaxSensors)).Select(i => GetU32(r, 1 + 2 * i)).ToArray();

        private static ushort[] Encode(uint[] v)
        {
            var r = new ushort[GatewayRegs.SensorSerialNumbers.Count];
            v = v ?? new uint[0];
            r[0] = (ushort)Math.Min(v.Length, GatewayRegs.MaxSensors);
            for (int i = 0; i < r[0]; i++)
                PutU32(r, 1 + 2 * i, v[i]);
            return r;
        }
    }
}
