/*
 * Public boolean control item exposed as IIonFastMillMode; besides the pass-through constructor it
 * only forwards the ITargetValue<bool> and IControllable events to the base class events, so
 * interface handlers share the class's events.
 */
using System;
using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    public class IonFastMillMode : ObjectModelControlItemBoolean, IIonFastMillMode
    {
		#region constructors
		public IonFastMillMode(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
		{
		}
		#endregion
		#region ITargetValue<bool> members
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
