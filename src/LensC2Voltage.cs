/*
 * Exposes a voltage-typed object-model control item through ILensC2Voltage, built from just the
 * session and object name, so the starting value and limits are left to the base class. Its four
 * explicit interface events, for target value, controllability, logical limits and actual value,
 * each forward add and remove to the matching base class event.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{
    internal class LensC2Voltage : ObjectModelControlItemFloat<Voltage>, ILensC2Voltage
    {
        public LensC2Voltage(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
           
        }

        #region ITargetValue<Voltage> Members


        event EventHandler<EventArgs<Voltage>> Applications.SAL.ITargetValue<Voltage>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        #endregion

        #region IControllable Members


        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }

        #endregion

        #region ILogicalLimits<Voltage> Members


        event EventHandler<Rendario.EventArgs<Limits<Voltage>>> Applications.SAL.ILogicalLimits<Voltage>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }

        #endregion

        #region IActualValue Members


        /// <summary>
        /// Handlers attached through IActualValue&lt;Voltage&gt; go onto the base
        /// ActualValueChanged event, so they see the same actual-value changes as direct base
        /// subscribers.
        /// </summary>
        event EventHandler<Rendario.EventArgs<Voltage>> Applications.SAL.IActualValue<Voltage>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }

        #endregion
    }
}
