/*
 * A temperature held as a double in kelvin. It orders by that value, converts implicitly to double
 * and prints with the invariant culture, so 293.15 prints as "293.15 K" on any locale.
 */
using System;
using System.Globalization;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// A temperature in kelvin.
    /// </summary>
    public struct Temperature : IComparable<Temperature>
    {
        private readonly double value;

        public Temperature(double value)
        {
            this.value = value;
        }

        public static implicit operator double(Temperature quantity)
        {
            return quantity.value;
        }

        public int CompareTo(Temperature other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + " K";
        }
    }
}
