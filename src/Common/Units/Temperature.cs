using System;

namespace Common.Units
{
    /// <summary>
    /// A temperature, held in the base unit (Celsius). A value given without a unit is in the
    /// global unit, and Value reads back in the global unit.
    /// </summary>
    public struct Temperature : IComparable
    {
        public static Unit Celsius { get; } = new Unit("Celsius", "°C", 1, 0);
        public static Unit Fahrenheit { get; } = new Unit("Fahrenheit", "°F", 1.8, 32);
        public static Unit BaseUnit => Celsius;
        public static Unit[] AvailableUnits { get; } = { Celsius, Fahrenheit };
        public static Unit GlobalUnit { get; set; } = Celsius;

        public static Temperature MinValue { get; } = new Temperature(-40, Celsius);
        public static Temperature MaxValue { get; } = new Temperature(150, Celsius);

        private readonly double baseValue;

        public Temperature(double value) : this(value, null) { }

        /// <param name="unit">The unit of value; null means the global unit.</param>
        public Temperature(double value, Unit unit)
        {
            baseValue = (unit ?? GlobalUnit).ToBase(value);
        }

        public double Value => ValueAs(GlobalUnit);

        public double ValueAs(Unit unit) => unit.FromBase(baseValue);

        public static bool operator ==(Temperature a, Temperature b) => a.baseValue == b.baseValue;
        public static bool operator !=(Temperature a, Temperature b) => a.baseValue != b.baseValue;
        public static implicit operator double(Temperature t) => t.Value;

        public override bool Equals(object obj) => obj is Temperature t && t == this;
        public override int GetHashCode() => baseValue.GetHashCode();
        public int CompareTo(object obj) => baseValue.CompareTo(((Temperature)obj).baseValue);
        public override string ToString() => $"{Value:0.#} {GlobalUnit.Symbol}";
    }
}
