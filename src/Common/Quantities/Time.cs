/*
 * A time held as a double in seconds, ordered and converted to double by that value. ToString uses
 * the invariant culture, so 0.5 prints as "0.5 s" everywhere.
 */
using System;
using System.Globalization;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// A time in seconds.
    /// </summary>
    public struct Time : IComparable<Time>
    {
        private readonly double value;

        public Time(double value)
        {
            this.value = value;
        }

        public static implicit operator double(Time quantity)
        {
            return quantity.value;
        }

        public int CompareTo(Time other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + " s";
        }
    }
}
