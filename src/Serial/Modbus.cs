/*
 * Carries Modbus requests to one device, addressed to unit 247, either over a serial port with RTU
 * framing and a CRC or over a TCP socket with an MBAP header. ModbusMaster builds the read (03/04)
 * and write-multiple (16) PDUs and splits large transfers. It sends each PDU through RequestAsync,
 * which holds the link's LinkState gate, runs the blocking Exchange on a pool thread, retries
 * timeouts and framing faults, and turns Modbus exception replies into .NET exceptions. Links that
 * see the port or socket fail close it, so later requests fail or reconnect.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Common.Exceptions;

namespace Serial
{
    /// <summary>What all device objects on one port share: the gate that keeps their frames apart, and the
    /// time of the last identification probe.</summary>
    internal sealed class LinkState
    {
        /// <summary>
        /// Admits one request at a time. RequestAsync takes it before the first attempt and
        /// releases it after the last retry, so no other caller's frame can fall between the tries
        /// of one request.
        /// </summary>
        public readonly SemaphoreSlim Gate = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Starts 100000 ms before construction, so time measured from it reads as at least 100
        /// seconds from the start rather than zero.
        /// </summary>
        public int LastProbe = Environment.TickCount - 100000;
    }

    /// <summary>One request/response exchange with the device: sends a PDU to unit 247 and returns the reply PDU.</summary>
    internal abstract class ModbusLink
    {
        /// <summary>
        /// Length in ms of one read wait. The read loops recheck the deadline and the token between
        /// slices, so a timeout or cancellation is noticed within about one slice.
        /// </summary>
        protected const int SliceMs = 20;

        /// <summary>
        /// Takes a PDU with no address or checksum and returns the reply PDU, function byte first.
        /// An exception reply, whose function byte has its high bit set, is returned as is for the
        /// caller to decode.
        /// </summary>
        public abstract byte[] Exchange(byte[] pdu, int timeoutMs, CancellationToken token);

        public abstract void Close();

        public abstract LinkState State { get; }

        protected static void CheckTime(int deadline, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            // Testing the sign of the difference keeps the check right when TickCount wraps. For
            // example, with deadline = int.MinValue + 10 and TickCount = int.MaxValue - 5, the
            // difference wraps to -16, so there is no timeout yet.
            if (Environment.TickCount - deadline > 0)
                throw new TimeoutException("The device did not answer in time.");
        }
    }

    /// <summary>Modbus RTU over the page's open SerialPort, read in short ReadTimeout slices (Mono raises no DataReceived).</summary>
    internal sealed class RtuLink : ModbusLink
    {
        // One state per port object, so two device objects on one port never interleave frames.
        private static readonly ConditionalWeakTable<SerialPort, LinkState> states = new ConditionalWeakTable<SerialPort, LinkState>();

        private readonly SerialPort port;

        public RtuLink(SerialPort port)
        {
            this.port = port;
            // Finds or creates the LinkState tied to this SerialPort object, so every RtuLink on
            // that port shares one gate. The weak table drops the state once the port is
            // collected.
            State = states.GetValue(port, _ => new LinkState());
        }

        public override LinkState State { get; }

        public override byte[] Exchange(byte[] pdu, int timeoutMs, CancellationToken token)
        {
            // The frame holds the unit byte, then the PDU, then two trailing bytes for the CRC
            // over the first pdu.Length + 1 bytes.
            var frame = new byte[pdu.Length + 3];
            frame[0] = RegisterMap.Unit;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            Crc16.Append(frame, pdu.Length + 1);

            // 260 bytes is the largest length the loop can ask for: a byte count of 255 in buf[2]
            // gives need = 255 + 5.
            var buf = new byte[260];
            // need starts at 5, the size of an exception reply (unit, function, code and two CRC
            // bytes). It grows once the function byte and the byte count have arrived.
            int have = 0, need = 5;
            int deadline = Environment.TickCount + timeoutMs;
            try
            {
                // The short read timeout turns each Read into one slice, so the loop can check the
                // deadline and the token between reads.
                port.ReadTimeout = SliceMs;
                port.WriteTimeout = Math.Max(timeoutMs, 500);
                // Drops any bytes still waiting, so the first byte read belongs to the reply to
                // this frame.
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is TimeoutException)
            {
                // The port no longer takes data: close it so the pages see it lost.
                Close();
                // A write timeout becomes an IOException, so RequestAsync does not retry it as a
                // slow device. IO and access errors are rethrown unchanged.
                throw ex is TimeoutException ? new IOException("The port does not accept data.", ex) : ex;
            }
            while (have < need)
            {
                CheckTime(deadline, token);
                int n;
                try
                {
                    n = port.Read(buf, have, need - have);
                }
                catch (TimeoutException)
                {
                    // A slice that ends without data is normal. The loop goes round so that
                    // CheckTime decides whether the whole exchange has run out of time.
                    continue;
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Close();
                    throw;
                }
                // A read that returns nothing before its timeout is the far end gone.
                if (n == 0)
                {
                    Close();
                    throw new IOException("The device has been disconnected.");
                }
                have += n;
                if (have >= 2)
                {
                    // Sets the full reply length from the function byte. An exception reply is 5
                    // bytes and a write-multiple echo is 8. A read is unit, function, byte count,
                    // data and CRC: 10 registers give buf[2] = 20 and need = 25. Any other
                    // function byte raises CrcException, which RequestAsync may retry.
                    if (buf[1] == (pdu[0] | 0x80))
                        need = 5;
                    else if (buf[1] != pdu[0])
                        throw new CrcException("The device sent an unexpected reply.");
                    else if (pdu[0] == RegisterMap.FnWriteMultiple)
                        need = 8;
                    else if (have >= 3)
                        need = buf[2] + 5;
                }
            }
            // The reply must pass Crc16.Check over every received byte and come from unit 247.
            // Either failure raises CrcException, which is retried.
            if (!Crc16.Check(buf, have) || buf[0] != RegisterMap.Unit)
                throw new CrcException("CRC error in the reply from the device.");
            // Strips the unit byte at the front and the two CRC bytes at the end.
            var reply = new byte[have - 3];
            Array.Copy(buf, 1, reply, 0, reply.Length);
            return reply;
        }

        public override void Close()
        {
            try
            {
                port.Close();
            }
            catch (Exception)
            {
                // closing a port that is already gone
            }
        }
    }

    /// <summary>Modbus TCP (MBAP header) to a display on the network.</summary>
    internal sealed class TcpLink : ModbusLink
    {
        private readonly IPEndPoint endPoint;
        /// <summary>
        /// Opened on the first exchange and reset to null by Close, so the exchange after a failure
        /// reconnects.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// Incremented for each request and wraps at 65535. The reply header must echo it.
        /// </summary>
        private ushort transaction;

        public TcpLink(IPAddress address, int tcpPort)
        {
            endPoint = new IPEndPoint(address, tcpPort);
        }

        /// <summary>
        /// Each TcpLink has its own LinkState, so two links to the same display do not share a
        /// gate.
        /// </summary>
        public override LinkState State { get; } = new LinkState();

        public override byte[] Exchange(byte[] pdu, int timeoutMs, CancellationToken token)
        {
            int deadline = Environment.TickCount + timeoutMs;
            try
            {
                if (socket == null)
                {
                    var s = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    try
                    {
                        // Waits for the connect within the timeout and the token. A failed connect
                        // arrives as the AggregateException handled below, and the unconnected
                        // socket is closed first.
                        if (!s.ConnectAsync(endPoint).Wait(timeoutMs, token))
                            throw new TimeoutException("The display did not accept the connection in time.");
                    }
                    catch (Exception)
                    {
                        s.Close();
                        throw;
                    }
                    socket = s;
                }
                // A late reply to an earlier request that timed out is dropped here.
                while (socket.Available > 0)
                    socket.Receive(new byte[socket.Available]);

                transaction++;
                // MBAP header: transaction id, protocol id 0 (bytes 2 and 3 stay zero), the length
                // of the unit byte plus the PDU, then the unit.
                var frame = new byte[pdu.Length + 7];
                frame[0] = (byte)(transaction >> 8);
                frame[1] = (byte)transaction;
                frame[4] = (byte)((pdu.Length + 1) >> 8);
                frame[5] = (byte)(pdu.Length + 1);
                frame[6] = RegisterMap.Unit;
                Array.Copy(pdu, 0, frame, 7, pdu.Length);
                socket.Send(frame);

                var head = new byte[7];
                Receive(head, deadline, token);
                // length counts the unit byte plus the reply PDU. The range 2 to 254 requires a
                // function byte and at least one more byte, and it bounds the allocation. A wrong
                // transaction, protocol or unit raises CrcException.
                int length = head[4] << 8 | head[5];
                if (head[0] != frame[0] || head[1] != frame[1] || head[2] != 0 || head[3] != 0 || head[6] != RegisterMap.Unit || length < 2 || length > 254)
                    throw new CrcException("The display sent an unexpected reply.");
                var reply = new byte[length - 1];
                Receive(reply, deadline, token);
                return reply;
            }
            catch (AggregateException ex)
            {
                Close();
                throw new IOException(ex.InnerException?.Message ?? ex.Message, ex.InnerException);
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                Close();
                throw new IOException(ex.Message, ex);
            }
            catch (IOException)
            {
                Close();
                throw;
            }
        }

        private void Receive(byte[] buf, int deadline, CancellationToken token)
        {
            for (int have = 0; have < buf.Length;)
            {
                CheckTime(deadline, token);
                // Poll takes microseconds, so this waits at most one 20 ms slice before rechecking
                // the deadline.
                if (!socket.Poll(SliceMs * 1000, SelectMode.SelectRead))
                    continue;
                int n = socket.Receive(buf, have, buf.Length - have, SocketFlags.None);
                if (n == 0)
                    throw new IOException("The display closed the connection.");
                have += n;
            }
        }

        public override void Close()
        {
            socket?.Close();
            socket = null;
        }
    }

    /// <summary>Modbus master: functions 03, 04 and 16 with the timeouts and retries of the device layer.</summary>
    internal sealed class ModbusMaster
    {
        /// <summary>
        /// Identification reads use 300 ms and no retries. Other requests use 1000 ms and up to 2
        /// retries, and busy replies get up to 3 further tries.
        /// </summary>
        public const int IdentTimeoutMs = 300, TimeoutMs = 1000, Retries = 2, BusyRetries = 3;

        private readonly ModbusLink link;

        public ModbusMaster(ModbusLink link)
        {
            this.link = link;
        }

        public LinkState State => link.State;

        public void Close() => link.Close();

        /// <summary>Reads count registers (any number, split into requests of at most 125).</summary>
        public async Task<ushort[]> ReadAsync(bool input, ushort address, int count, CancellationToken token, bool ident = false)
        {
            var result = new ushort[count];
            // With count = 300 at 0x1000, this sends requests for 125, 125 and 50 registers at
            // 0x1000, 0x107D and 0x10FA.
            for (int off = 0; off < count; off += RegisterMap.MaxReadCount)
            {
                int n = Math.Min(RegisterMap.MaxReadCount, count - off);
                byte fn = input ? RegisterMap.FnReadInput : RegisterMap.FnReadHolding;
                int a = address + off;
                var reply = await RequestAsync(new byte[] { fn, (byte)(a >> 8), (byte)a, (byte)(n >> 8), (byte)n },
                    ident ? IdentTimeoutMs : TimeoutMs, ident ? 0 : Retries, token).ConfigureAwait(false);
                // A read reply is function, byte count, then two bytes per register. Both the
                // length and the byte count must match n.
                if (reply.Length != 2 + 2 * n || reply[1] != 2 * n)
                    throw new CrcException("The device sent a reply of the wrong length.");
                Array.Copy(RegisterMap.FromWire(reply, 2, n), 0, result, off, n);
            }
            return result;
        }

        /// <summary>Writes the registers (any number, split into requests of at most 123).</summary>
        public async Task WriteAsync(ushort address, ushort[] values, CancellationToken token)
        {
            for (int off = 0; off < values.Length; off += RegisterMap.MaxWriteCount)
            {
                int n = Math.Min(RegisterMap.MaxWriteCount, values.Length - off);
                int a = address + off;
                var pdu = new byte[6 + 2 * n];
                pdu[0] = RegisterMap.FnWriteMultiple;
                pdu[1] = (byte)(a >> 8);
                pdu[2] = (byte)a;
                // pdu[3], the high byte of the register count, stays 0 because n is at most 123.
                // The byte count of at most 246 fits in one byte.
                pdu[4] = (byte)n;
                pdu[5] = (byte)(2 * n);
                Array.Copy(RegisterMap.ToWire(values, off, n), 0, pdu, 6, 2 * n);
                var reply = await RequestAsync(pdu, TimeoutMs, Retries, token).ConfigureAwait(false);
                // The reply echoes function, start address and register count. The address bytes
                // and the low byte of the count are checked.
                if (reply.Length != 5 || reply[1] != pdu[1] || reply[2] != pdu[2] || reply[4] != n)
                    throw new CrcException("The device sent a reply that does not fit the write.");
            }
        }

        private async Task<byte[]> RequestAsync(byte[] pdu, int timeoutMs, int retries, CancellationToken token)
        {
            // If cancellation ends this wait, the exception comes before the try, so finally
            // releases only a gate this call holds.
            await link.State.Gate.WaitAsync(token).ConfigureAwait(false);
            try
            {
                for (int attempt = 0, busy = 0; ; attempt++)
                {
                    byte[] reply;
                    try
                    {
                        // Exchange blocks, so it runs on a pool thread and sees the token between
                        // read slices.
                        reply = await Task.Run(() => link.Exchange(pdu, timeoutMs, token), token).ConfigureAwait(false);
                    }
                    catch (Exception ex) when ((ex is TimeoutException || ex is CrcException) && attempt < retries)
                    {
                        continue;
                    }
                    if ((reply[0] & 0x80) == 0)
                        return reply;
                    // A reply with no code byte gives code 0, which falls to the default
                    // IOException.
                    byte code = reply.Length > 1 ? reply[1] : (byte)0;
                    // A busy retry does not use up a normal retry, because attempt-- undoes the
                    // loop's increment. The fourth busy reply in a row reaches the switch and
                    // becomes a TimeoutException.
                    if (code == RegisterMap.ExBusy && busy++ < BusyRetries)
                    {
                        attempt--;
                        await Task.Delay(50, token).ConfigureAwait(false);
                        continue;
                    }
                    switch (code)
                    {
                        case RegisterMap.ExIllegalFunction:
                        case RegisterMap.ExIllegalAddress:
                            throw new NotSupportedException($"The device does not support this request (Modbus exception {code}).");
                        case RegisterMap.ExIllegalValue:
                            throw new ArgumentOutOfRangeException(null, $"The device refused the value (Modbus exception {code}).");
                        case RegisterMap.ExBusy:
                            throw new TimeoutException("The device stayed busy.");
                        default:
                            throw new IOException($"The device reported a failure (Modbus exception {code}).");
                    }
                }
            }
            finally
            {
                link.State.Gate.Release();
            }
        }
    }
}
