/*
 * Boolean control item exposed as IBeamIsOn, with no behaviour of its own. Its three explicit
 * interface events, for target value, actual value and controllability, each forward add and
 * remove to the base event of the same name, so a handler added through any of the interfaces
 * joins the base class event.
 */
using System;

using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class BeamIsOn : ObjectModelControlItemBoolean, IBeamIsOn
	{
		#region constructors
		public BeamIsOn(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {

        }
		#endregion
		
		#region ITargetValue<bool> Members
				
		event EventHandler<Rendario.EventArgs<bool>> ITargetValue<bool>.TargetValueChanged
		{
			add { base.TargetValueChanged += value; }
			remove { base.TargetValueChanged -= value; }
		}
		#endregion
		
		#region IActualValue<bool> members
		
		event EventHandler<Rendario.EventArgs<bool>> IActualValue<bool>.ActualValueChanged
		{
			add { base.ActualValueChanged += value; }
			remove { base.ActualValueChanged -= value; }
		}
		#endregion

        #region IControllable members
        event EventHandler<Rendario.EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }
        #endregion
    }
}
