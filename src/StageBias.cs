/*
 * Float Voltage control item exposed as IStageBias, with a pass-through constructor and four
 * explicit events, for target value, controllability, logical limits and actual value, each
 * forwarding add and remove to the matching base event.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class StageBias : ObjectModelControlItemFloat<Rendario.Common.Quantities.Voltage>, IStageBias
    {
        #region constructors
        public StageBias(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }
        #endregion

        #region ITargetValue<Voltage> members
        /// <summary>
        /// Subscribing through ITargetValue adds the handler to base.TargetValueChanged, and
        /// unsubscribing must go through the same event for the handler to be removed.
        /// </summary>
        event EventHandler<Rendario.EventArgs<Rendario.Common.Quantities.Voltage>> ITargetValue<Rendario.Common.Quantities.Voltage>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        #endregion

        #region IControllable members
        event EventHandler<Rendario.EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }
        #endregion

        #region ILogicalLimits<Rendario.Common.Quantities.Voltage> members

        event EventHandler<Rendario.EventArgs<Limits<Voltage>>> ILogicalLimits<Voltage>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
        #endregion

        /// <summary>
        /// Like the other events, this one only forwards, so a handler added through
        /// IActualValue&lt;Voltage&gt; is taken off by the matching remove on the same base event.
        /// </summary>
        event EventHandler<Rendario.EventArgs<Voltage>> IActualValue<Voltage>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
