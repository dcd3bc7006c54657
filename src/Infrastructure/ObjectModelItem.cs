using System;
using System.Collections.Generic;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Root of the offline object-model items. Offline there is no instrument behind an item, so
    /// its values live in the item itself.
    /// </summary>
    public abstract class ObjectModelItem<T>
    {
        protected bool isAvailable = true;
        private readonly Limits<T> logicalLimits;
        private T actualValue;

        /// <summary>
        /// Stores the default in the item's own field and calls no virtual member, so a derived
        /// item's overrides are not reached before its constructor has run.
        /// </summary>
        protected ObjectModelItem(ISessionInformation sessionInfo, string objectName, T defaultValue, Limits<T> limits)
        {
            this.ObjectName = objectName;
            this.actualValue = defaultValue;
            this.logicalLimits = limits;
        }

        public string ObjectName { get; private set; }

        public bool IsAvailable
        {
            get { return this.isAvailable; }
        }

        /// <summary>
        /// Null when the item has no limits; then none are enforced.
        /// </summary>
        public Limits<T> LogicalLimits
        {
            get { return this.logicalLimits; }
        }

        public event EventHandler<EventArgs<T>> ActualValueChanged;

        public event EventHandler<EventArgs<Limits<T>>> LogicalLimitsChanged;

        protected T StoredActualValue
        {
            get { return this.actualValue; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a value outside the logical limits.
        /// </summary>
        protected void CheckLimits(T value)
        {
            if (this.logicalLimits != null && !this.IsWithinLimits(value, this.logicalLimits))
            {
                string message = string.Format("{0} is outside the limits of {1}: {2} to {3}",
                    value, this.ObjectName, this.logicalLimits.Min, this.logicalLimits.Max);
                throw new ArgumentOutOfRangeException("value", message);
            }
        }

        protected virtual bool IsWithinLimits(T value, Limits<T> limits)
        {
            return IsWithin(value, limits.Min, limits.Max);
        }

        protected static bool IsWithin<TValue>(TValue value, TValue min, TValue max)
        {
            var comparer = Comparer<TValue>.Default;
            return comparer.Compare(value, min) >= 0 && comparer.Compare(value, max) <= 0;
        }

        /// <summary>
        /// Stores the actual value and raises ActualValueChanged when it changed.
        /// </summary>
        protected void SetActualValue(T value)
        {
            if (!EqualityComparer<T>.Default.Equals(this.actualValue, value))
            {
                this.actualValue = value;
                this.Raise(this.ActualValueChanged, value);
            }
        }

        protected void Raise<TValue>(EventHandler<EventArgs<TValue>> handler, TValue value)
        {
            if (handler != null)
            {
                handler(this, new EventArgs<TValue>(value));
            }
        }
    }

    /// <summary>
    /// An item whose target is set; the offline instrument reaches the target at once.
    /// </summary>
    public abstract class ObjectModelControlItem<T> : ObjectModelItem<T>, IWritableTargetValue<T>
    {
        private T targetValue;

        protected ObjectModelControlItem(ISessionInformation sessionInfo, string objectName, T defaultValue, Limits<T> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
            this.targetValue = defaultValue;
        }

        /// <summary>
        /// Refused when the item is not controllable or the value is outside the logical limits;
        /// the value is then unchanged.
        /// </summary>
        public virtual T TargetValue
        {
            get
            {
                return this.targetValue;
            }
            set
            {
                if (!this.IsControllable)
                {
                    throw new InvalidOperationException(string.Format("{0} is not controllable", this.ObjectName));
                }
                this.CheckLimits(value);
                if (!EqualityComparer<T>.Default.Equals(this.targetValue, value))
                {
                    this.targetValue = value;
                    this.Raise(this.TargetValueChanged, value);
                }
                this.SetActualValue(value);
            }
        }

        public virtual T ActualValue
        {
            get { return this.StoredActualValue; }
        }

        public virtual bool IsControllable
        {
            get { return true; }
        }

        public event EventHandler<EventArgs<T>> TargetValueChanged;

        public event EventHandler<EventArgs<bool>> ControllableChanged;
    }

    /// <summary>
    /// An item that only reports a value.
    /// </summary>
    public abstract class ObjectModelParameter<T> : ObjectModelItem<T>, IWritableActualValue<T>
    {
        protected ObjectModelParameter(ISessionInformation sessionInfo, string objectName, T defaultValue, Limits<T> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }

        public virtual T ActualValue
        {
            get
            {
                return this.StoredActualValue;
            }
            set
            {
                this.CheckLimits(value);
                this.SetActualValue(value);
            }
        }
    }
}
