/*
 * Float Voltage control item exposed as ILandingEnergy, whose constructor passes no default and no
 * limits. Its four explicit events, for target value, controllability, logical limits and actual
 * value, each forward add and remove to the base event of the same name.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class LandingEnergy : ObjectModelControlItemFloat<Voltage>, ILandingEnergy
	{
		#region constructors
		public LandingEnergy(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
		{
		}
		#endregion
		
		#region ITargetValue<Voltage> members
		/// <summary>
		/// Because these events are explicit implementations, a caller can reach them only through
		/// the interface type, and the forwarding keeps a single invocation list for each event.
		/// </summary>
		event EventHandler<Rendario.EventArgs<Voltage>> ITargetValue<Voltage>.TargetValueChanged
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

        #region ILogicalLimits<Voltage> members
        event EventHandler<Rendario.EventArgs<Limits<Voltage>>> ILogicalLimits<Voltage>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
        #endregion

        #region IActualValue<Voltage> members
        event EventHandler<Rendario.EventArgs<Voltage>> IActualValue<Voltage>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
        #endregion
    }
}
