/*
 * Float Angle control item exposed as IScanRotation, which passes no default and no limits to its
 * base. It adds only explicit events for target value, controllability and logical limits, each
 * forwarding add and remove to the base event of the same name, so handlers attached through the
 * interfaces share the base class's invocation lists.
 */
using System;
using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class ScanRotation : ObjectModelControlItemFloat<Angle>, IScanRotation
	{
		#region constructors
        public ScanRotation(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }
		#endregion
		
		#region ITargetValue<Angle> members
		event EventHandler<Rendario.EventArgs<Angle>> ITargetValue<Angle>.TargetValueChanged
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

        #region ILogicalLimits<Angle> members
        event EventHandler<Rendario.EventArgs<Limits<Angle>>> ILogicalLimits<Angle>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
        #endregion
    }
}
