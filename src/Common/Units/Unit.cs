namespace Common.Units
{
    /// <summary>
    /// A unit of measure. A value in this unit is the base value times Scale plus Offset.
    /// </summary>
    public class Unit
    {
        private readonly double scale;
        private readonly double offset;

        internal Unit(string word, string symbol, double scale, double offset)
        {
            Word = word;
            Symbol = symbol;
            this.scale = scale;
            this.offset = offset;
        }

        /// <summary>
        /// The unit's name; the settings store it and match it back to the unit.
        /// </summary>
        public string Word { get; }

        public string Symbol { get; }

        internal double FromBase(double baseValue) => baseValue * scale + offset;

        internal double ToBase(double value) => (value - offset) / scale;
    }
}
