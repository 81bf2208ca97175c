namespace Common.Units
{
    /// <summary>
    /// An oil condition, held in the base unit (Tan Delta Number). A value given without a unit
    /// is in the global unit, and Value reads back in the global unit. Loss factor is a tenth of
    /// the TDN; the oil quality index runs the other way, 100 minus the TDN.
    /// </summary>
    public struct OilCondition
    {
        public static Unit TanDeltaNumber { get; } = new Unit("Tan Delta Number", "TDN", 1, 0);
        public static Unit LossFactor { get; } = new Unit("Loss Factor", "LF", 0.1, 0);
        public static Unit OilQualityIndex { get; } = new Unit("Oil Quality Index", "OQI", -1, 100);
        public static Unit BaseUnit => TanDeltaNumber;
        public static Unit[] AvailableUnits { get; } = { TanDeltaNumber, LossFactor, OilQualityIndex };
        public static Unit GlobalUnit { get; set; } = TanDeltaNumber;

        public static OilCondition MinValue { get; } = new OilCondition(-20, TanDeltaNumber);
        public static OilCondition MaxValue { get; } = new OilCondition(60, TanDeltaNumber);

        public OilCondition(double value) : this(value, null) { }

        /// <param name="unit">The unit of value; null means the global unit.</param>
        public OilCondition(double value, Unit unit)
        {
            BaseValue = (unit ?? GlobalUnit).ToBase(value);
        }

        public double BaseValue { get; }

        public double Value => ValueAs(GlobalUnit);

        public double ValueAs(Unit unit) => unit.FromBase(BaseValue);

        public static implicit operator double(OilCondition c) => c.Value;

        public override string ToString() => $"{Value:0.##} {GlobalUnit.Symbol}";
    }
}
