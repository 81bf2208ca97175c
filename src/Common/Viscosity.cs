using System;

namespace Common
{
    /// <summary>
    /// An oil's viscosity grade as written in the database, e.g. "46" or "15W-40". Grades are equal
    /// when their text is.
    /// </summary>
    public class Viscosity : IComparable
    {
        public Viscosity(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public static bool operator ==(Viscosity a, Viscosity b) => Equals(a, b);
        public static bool operator !=(Viscosity a, Viscosity b) => !Equals(a, b);

        public override bool Equals(object obj) => obj is Viscosity v && v.Value == Value;
        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        /// <summary>
        /// Numeric grades sort by number, others by text.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = ((Viscosity)obj).Value;
            if (double.TryParse(Value, out double a) && double.TryParse(other, out double b))
                return a.CompareTo(b);
            return string.CompareOrdinal(Value, other);
        }

        public override string ToString() => Value;
    }
}
