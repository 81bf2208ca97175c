/*
 * Holds a display's twelve alert limits and gives them value equality. Equals, GetHashCode and
 * both operators all work from one array of the twelve raw values, each rounded to three decimals,
 * so two sets that agree to that precision compare and hash alike.
 */
using System;
using System.Linq;
using Common.Units;

namespace Serial
{
    /// <summary>The twelve alert limits of a display. Two sets are equal when their values are.</summary>
    public class DisplayAlerts
    {
        public OilCondition PosConditionAlarm { get; set; }
        public OilCondition PosConditionWarning { get; set; }
        public OilCondition NegConditionWarning { get; set; }
        public OilCondition NegConditionAlarm { get; set; }
        public Temperature PosTemperatureAlarm { get; set; }
        public Temperature PosTemperatureWarning { get; set; }
        public Temperature NegTemperatureWarning { get; set; }
        public Temperature NegTemperatureAlarm { get; set; }
        public RateOfCondition PosRateOfCondAlarm { get; set; }
        public RateOfCondition PosRateOfCondWarning { get; set; }
        public RateOfCondition NegRateOfCondWarning { get; set; }
        public RateOfCondition NegRateOfCondAlarm { get; set; }

        // Rounded so that a value taken through a spin box (decimal) still equals the original.
        private double[] Values() => new[] {
            PosConditionAlarm.Value, PosConditionWarning.Value, NegConditionWarning.Value, NegConditionAlarm.Value,
            PosTemperatureAlarm.Value, PosTemperatureWarning.Value, NegTemperatureWarning.Value, NegTemperatureAlarm.Value,
            PosRateOfCondAlarm.Value, PosRateOfCondWarning.Value, NegRateOfCondWarning.Value, NegRateOfCondAlarm.Value
        }.Select(v => Math.Round(v, 3) + 0.0).ToArray(); // + 0.0 turns -0 into 0 for the hash

        /// <summary>
        /// Only another DisplayAlerts can be equal. Values are compared position by position in the
        /// fixed property order, so two sets that hold the same limits under swapped properties are
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is DisplayAlerts other && Values().SequenceEqual(other.Values());

        /// <summary>
        /// Hashes the same rounded values that Equals compares, so equal sets always hash alike.
        /// For example, 1.0004 and 0.9996 both round to 1.000 and add the same term.
        /// </summary>
        public override int GetHashCode() => Values().Aggregate(17, (h, v) => h * 31 + v.GetHashCode());

        /// <summary>
        /// A null left side equals only null; otherwise Equals decides, and it returns false for a
        /// null right side.
        /// </summary>
        public static bool operator ==(DisplayAlerts a, DisplayAlerts b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(DisplayAlerts a, DisplayAlerts b) => !(a == b);
    }
}
