using System;

namespace Common.Exceptions
{
    /// <summary>A reply from the device that fails its CRC check or does not fit the request, after the retries.</summary>
    public class CrcException : Exception
    {
        public CrcException(string message) : base(message) { }
    }

    /// <summary>The port answers as another kind of device, or as another device than the one found before.</summary>
    public class WrongDeviceException : Exception
    {
        public WrongDeviceException(string message) : base(message) { }
    }
}
