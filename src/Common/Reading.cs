using System;
using System.Globalization;
using Common.Units;

namespace Common
{
    /// <summary>
    /// One measurement of a sensor or one record of a display's datalog.
    /// </summary>
    public struct Reading
    {
        private static readonly DateTime Epoch2000 = new DateTime(2000, 1, 1);

        public DateTime Time { get; set; }
        public Temperature OilTemp { get; set; }
        public Temperature AmbTemp { get; set; }
        public OilCondition? OilCond { get; set; }
        public float? AlertState { get; set; }

        /// <summary>
        /// Whole seconds from 2000-01-01 to Time.
        /// </summary>
        public long TimeStamp2000 => (long)(Time - Epoch2000).TotalSeconds;

        /// <summary>
        /// Time as one log-file column that DateTime.Parse reads back.
        /// </summary>
        public string TimeStringFile => Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }
}
