/*
 * A voltage held as a double in volts. It is ordered and converted to double by that value and
 * printed with the invariant culture and a volt suffix.
 */
using System;
using System.Globalization;
using Rendario.Common.Types;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// A voltage in volts.
    /// </summary>
    public struct Voltage : IComparable<Voltage>
    {
        private readonly double value;

        public Voltage(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// Scales by ten to the power of the prefix, so Voltage(20, SIPrefix.Micro) holds about
        /// 0.00002 V.
        /// </summary>
        public Voltage(double value, SIPrefix prefix)
            : this(value * Math.Pow(10, (int)prefix))
        {
        }

        public static implicit operator double(Voltage quantity)
        {
            return quantity.value;
        }

        public int CompareTo(Voltage other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + " V";
        }
    }
}
