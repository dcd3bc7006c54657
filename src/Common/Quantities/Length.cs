/*
 * A length held as a double in metres. It is ordered and converted to double by that value and
 * printed with the invariant culture and a metre suffix.
 */
using System;
using System.Globalization;
using Rendario.Common.Types;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// A length in metres.
    /// </summary>
    public struct Length : IComparable<Length>
    {
        private readonly double value;

        public Length(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// Scales by ten to the power of the prefix: with Micro, which is -6, a value of 5 becomes
        /// about 0.000005 m.
        /// </summary>
        public Length(double value, SIPrefix prefix)
            : this(value * Math.Pow(10, (int)prefix))
        {
        }

        public static implicit operator double(Length quantity)
        {
            return quantity.value;
        }

        public int CompareTo(Length other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + " m";
        }
    }
}
