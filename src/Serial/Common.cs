using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace Serial
{
    public static class Common
    {
        /// <summary>
        /// The ports of USB serial adapters, as the vendor's cable is one: /dev/ttyUSB* and /dev/ttyACM* on
        /// Linux; on Windows every COM port.
        /// </summary>
        public static IEnumerable<string> GetPorts()
        {
            if (Path.DirectorySeparatorChar != '/')
                return SerialPort.GetPortNames();
            return Directory.GetFiles("/dev", "ttyUSB*").Concat(Directory.GetFiles("/dev", "ttyACM*")).OrderBy(p => p);
        }
    }
}
