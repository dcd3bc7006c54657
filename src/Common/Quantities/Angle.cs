/*
 * An angle held in radians, whatever unit it was given in. It compares and converts to double by
 * that radian value.
 */
using System;
using System.Globalization;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// An angle in radians.
    /// </summary>
    public struct Angle : IComparable<Angle>
    {
        private readonly double value;

        public Angle(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// Degrees are turned into radians, so 180 degrees gives π, about 3.1416. Any other unit,
        /// Radian included, is kept as given.
        /// </summary>
        public Angle(double value, AngleUnit unit)
            : this(unit == AngleUnit.Degree ? value * Math.PI / 180 : value)
        {
        }

        public static implicit operator double(Angle quantity)
        {
            return quantity.value;
        }

        public int CompareTo(Angle other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture) + " rad";
        }
    }
}

namespace Rendario.Common.Quantities
{
    public enum AngleUnit
    {
        Radian,
        Degree
    }
}
