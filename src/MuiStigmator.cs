/*
 * Pair control item of Voltage values exposed as IMuiStigmator. Unlike BeamShift it passes no
 * default or limits but two extra names, and its explicit events forward target value,
 * controllability and logical limit subscriptions to the base events.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class MuiStigmator : ObjectModelControlItemFloatPair<Voltage>, IMuiStigmator
    {
        #region constructors
        /// <summary>
        /// firstName and secondName are passed to the base constructor unchanged and in this order,
        /// so swapping them at the call site also swaps them for the base class.
        /// </summary>
        public MuiStigmator(ISessionInformation sessionInfo, string objectName, string firstName, string secondName)
            : base(sessionInfo, objectName, firstName, secondName)
        {
        }
        #endregion

        #region ITargetValue<Point<Voltage>> Members

        event EventHandler<Rendario.EventArgs<Point<Voltage>>> ITargetValue<Point<Voltage>>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        #endregion

        #region IControllable Members

        event EventHandler<Rendario.EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }
        #endregion

        #region ILogicalLimits<Point<Voltage>> Members

        event EventHandler<Rendario.EventArgs<Limits<Point<Voltage>>>> ILogicalLimits<Point<Voltage>>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
        #endregion
    }
}
