using System;

namespace Common
{
    public static class Util
    {
        /// <summary>
        /// The larger value (Item1) and which argument it was (Item2: 0 for a, 1 for b); a tie gives a.
        /// </summary>
        public static Tuple<int, int> Max(int a, int b) => b > a ? Tuple.Create(b, 1) : Tuple.Create(a, 0);
    }
}
