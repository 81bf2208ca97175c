using System;

namespace Common.Units
{
    /// <summary>
    /// A change of oil condition over one rate period, in Tan Delta Numbers (its only unit).
    /// </summary>
    public struct RateOfCondition
    {
        public static Unit BaseUnit { get; } = new Unit("Tan Delta Number per period", "TDN", 1, 0);

        /// <summary>
        /// The periods a display can measure the rate over, shortest first.
        /// </summary>
        public static TimeSpan[] StandardTimePeriods { get; } =
        {
            TimeSpan.FromHours(12), TimeSpan.FromDays(1), TimeSpan.FromDays(7), TimeSpan.FromDays(30)
        };

        public static RateOfCondition MinValue { get; } = new RateOfCondition(0);
        public static RateOfCondition MaxValue { get; } = new RateOfCondition(60);

        public RateOfCondition(double value) : this(value, null) { }

        public RateOfCondition(double value, Unit unit)
        {
            Value = (unit ?? BaseUnit).ToBase(value);
        }

        public double Value { get; }
    }
}
