using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Infrastructure
{
    public abstract class ObjectModelControlItemFloat<T> : ObjectModelControlItem<T>
    {
        protected ObjectModelControlItemFloat(ISessionInformation sessionInfo, string objectName)
            : this(sessionInfo, objectName, default(T), null)
        {
        }

        protected ObjectModelControlItemFloat(ISessionInformation sessionInfo, string objectName, T defaultValue, Limits<T> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }
    }

    public abstract class ObjectModelControlItemFloat : ObjectModelControlItemFloat<double>
    {
        protected ObjectModelControlItemFloat(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        protected ObjectModelControlItemFloat(ISessionInformation sessionInfo, string objectName, double defaultValue, Limits<double> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }

        /// <summary>
        /// The step by which the value is changed; one offline.
        /// </summary>
        public virtual double Sensitivity
        {
            get { return 1; }
        }
    }

    public abstract class ObjectModelControlItemBoolean : ObjectModelControlItem<bool>
    {
        protected ObjectModelControlItemBoolean(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName, false, null)
        {
        }
    }

    /// <summary>
    /// A control whose target is set without degaussing as well.
    /// </summary>
    public abstract class ObjectModelControlItemFloatNoDegauss<T> : ObjectModelControlItemFloat<T>
    {
        protected ObjectModelControlItemFloatNoDegauss(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        /// <summary>
        /// Offline there is nothing to degauss, so this sets the target.
        /// </summary>
        public T TargetValueNoDegauss
        {
            set { this.TargetValue = value; }
        }
    }

    /// <summary>
    /// A control of two values, such as X and Y; each is held within the limits of its own
    /// coordinate.
    /// </summary>
    public abstract class ObjectModelControlItemFloatPair<T> : ObjectModelControlItem<Point<T>>
    {
        protected ObjectModelControlItemFloatPair(ISessionInformation sessionInfo, string objectName, Point<T> defaultValue, Limits<Point<T>> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }

        protected ObjectModelControlItemFloatPair(ISessionInformation sessionInfo, string objectName, string firstName, string secondName)
            : base(sessionInfo, objectName, default(Point<T>), null)
        {
        }

        protected override bool IsWithinLimits(Point<T> value, Limits<Point<T>> limits)
        {
            return IsWithin(value.X, limits.Min.X, limits.Max.X) && IsWithin(value.Y, limits.Min.Y, limits.Max.Y);
        }
    }

    /// <summary>
    /// A pair control backed by a memory table. Offline the table lives in memory only.
    /// </summary>
    public abstract class ObjectModelControlItemFloatPairMemoryTable<T> : ObjectModelControlItemFloatPair<T>
    {
        protected ObjectModelControlItemFloatPairMemoryTable(ISessionInformation sessionInfo, string objectName, string firstName, string secondName)
            : base(sessionInfo, objectName, firstName, secondName)
        {
        }

        /// <summary>
        /// Puts the pair back to its default.
        /// </summary>
        public void Clear()
        {
            this.TargetValue = default(Point<T>);
        }

        /// <summary>
        /// Null: an offline table is not persisted.
        /// </summary>
        public IMemoryTablePersistance Persistance
        {
            get { return null; }
        }
    }
}
