namespace Serial
{
    /// <summary>CRC-16/MODBUS (reflected polynomial 0xA001, initial value 0xFFFF), sent low byte first.</summary>
    public static class Crc16
    {
        public static ushort Compute(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>True when the last two bytes of the frame are the CRC of the bytes before them.</summary>
        public static bool Check(byte[] frame, int count)
        {
            if (count < 3)
                return false;
            ushort crc = Compute(frame, 0, count - 2);
            return frame[count - 2] == (byte)crc && frame[count - 1] == (byte)(crc >> 8);
        }

        /// <summary>Writes the CRC of the first count bytes into frame[count] and frame[count + 1].</summary>
        public static void Append(byte[] frame, int count)
        {
            ushort crc = Compute(frame, 0, count);
            frame[count] = (byte)crc;
            frame[count + 1] = (byte)(crc >> 8);
        }
    }
}
