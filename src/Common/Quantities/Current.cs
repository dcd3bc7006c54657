/*
 * An electric current held as a double in amperes. It orders by that value, converts implicitly to
 * double and prints with the invariant culture, so 0.0000015 prints as "1.5E-06 A".
 */
using System;
using System.Globalization;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// An electric current in amperes.
    /// </summary>
    public struct Current : IComparable<Current>
    {
        private readonly double value;

        public Current(double value)
        {
            this.value = value;
        }

        public static implicit operator double(Current quantity)
        {
            return quantity.value;
        }

        public int CompareTo(Current other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + " A";
        }
    }
}
