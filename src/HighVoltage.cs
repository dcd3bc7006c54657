/*
 * Controls a high-voltage value held as a float Voltage, limited to 0–30000 V and starting at
 * 30000 V. The constructor then picks a beam-specific target. SettlingTimes is guarded by its own
 * lock and holds Clone results, so neither readers nor writers share the stored object.
 * TargetValue and the four explicit interface events add no behaviour of their own; they pass
 * straight through to the base class.
 */
using System;

using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

using Rendario.Applications.SAL.Infrastructure;

using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// High Voltage float type control
    /// </summary>
    internal class HighVoltage : ObjectModelControlItemFloat<Voltage>, IHighVoltage
    {
        /// <summary>
        /// Read and written only through SettlingTimes under settlingTimesLock; null means no
        /// settling times are set.
        /// </summary>
        private ValueChangeSettlingTimes settlingTimes;

        #region Constructor

        /// <summary>
        /// Constructor used by the off-line High Voltage control
        /// </summary>
        /// <param name="sessionInfo"></param>
        /// <param name="objectModelObjectName"></param>
        /// <param name="beamType"></param>
        public HighVoltage(ISessionInformation sessionInfo, string objectModelObjectName, BeamType beamType)
            : base(sessionInfo, objectModelObjectName, new Voltage(30000), new Limits<Voltage>(new Voltage(0), new Voltage(30000)))
        {
            // Only Electron and Ion set a target; any other beam type keeps the 30000 V passed to
            // the base.
            switch (beamType)
            {
                // An Electron beam gets 20000 V, which lies inside the 0–30000 V limits given to
                // the base.
                case BeamType.Electron:
                    this.TargetValue = new Voltage(20000);
                    break;
                case BeamType.Ion:
                    this.TargetValue = new Voltage(30000);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region IHighVoltage Members

        /// <summary>
        /// Get or set the high voltage settling times.
        /// </summary>
        
        public ValueChangeSettlingTimes SettlingTimes
        {
            get
            {
                ValueChangeSettlingTimes result;

                // The lock keeps a concurrent set from replacing the field between the null check
                // and the Clone call.
                lock (settlingTimesLock)
                {
                    result = null;

                    if (settlingTimes != null)
                    {
                        // Callers get a Clone rather than the stored object, so changing the
                        // returned value does not alter what is held here.
                        result = (ValueChangeSettlingTimes)settlingTimes.Clone();
                    }
                }

                return result;
            }
            set
            {
                lock (settlingTimesLock)
                {
                    // A null value clears the settling times, and the getter then returns null
                    // too.
                    if (value != null)
                    {
                        // Storing a Clone means later changes the caller makes to its own object
                        // do not reach this field.
                        settlingTimes = (ValueChangeSettlingTimes)value.Clone();
                    }
                    else
                    {
                        settlingTimes = null;
                    }
                }
            }
        }

        /// <summary>
        /// This lock guards only settlingTimes; the base-class values are not protected by it.
        /// </summary>
        private object settlingTimesLock = new object();

        /// <summary>
        /// Get or set the offline target value.
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public override Voltage TargetValue
        { get { return base.TargetValue; } set { base.TargetValue = value; } }

        /// <summary>
        /// Subscribing through ITargetValue adds the handler to the base TargetValueChanged event,
        /// so the base raises it; the three events below forward the same way.
        /// </summary>
        event EventHandler<Rendario.EventArgs<Voltage>> ITargetValue<Voltage>.TargetValueChanged
        {
            add
            {
                base.TargetValueChanged += value;
            }
            remove
            {
                base.TargetValueChanged -= value;
            }
        }
        event EventHandler<Rendario.EventArgs<bool>> IControllable.ControllableChanged
        {
            add
            {
                base.ControllableChanged += value;
            }
            remove
            {
                base.ControllableChanged -= value;
            }
        }
        event EventHandler<Rendario.EventArgs<Limits<Voltage>>> ILogicalLimits<Voltage>.LogicalLimitsChanged
        {
            add
            {
                base.LogicalLimitsChanged += value;
            }
            remove
            {
                base.LogicalLimitsChanged -= value;
            }
        }
        event EventHandler<Rendario.EventArgs<Voltage>> IActualValue<Voltage>.ActualValueChanged
        {
            add
            {
                base.ActualValueChanged += value;
            }
            remove
            {
                base.ActualValueChanged -= value;
            }
        }
        #endregion IHighVoltage Members
    }
}
