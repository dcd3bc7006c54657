/*
 * Boolean control item exposed as IBeamDecelerationEnabled; apart from the pass-through
 * constructor, it only maps the ITargetValue<bool> and IControllable events onto the base class
 * events.
 */
using System;

using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class BeamDecelerationEnabled : ObjectModelControlItemBoolean, IBeamDecelerationEnabled
	{
		#region constructors
		public BeamDecelerationEnabled(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
            
        }
		#endregion
		
		#region ITargetValue<bool> members
		/// <summary>
		/// Adding or removing through the interface changes the base event's invocation list, so
		/// interface and class subscribers share one event.
		/// </summary>
		event EventHandler<Rendario.EventArgs<bool>> ITargetValue<bool>.TargetValueChanged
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
    }
}
