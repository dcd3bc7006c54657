/*
 * Exposes an on/off object-model control item as the public specimen-current
 * IHighCurrentRangeIsOn. The session and object name pass to the base class, which holds the
 * value.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    public class HighCurrentRangeIsOn : ObjectModelControlItemBoolean, SpecimenCurrent.IHighCurrentRangeIsOn
    {
        public HighCurrentRangeIsOn(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
        }

        #region ITargetValue<bool> Members

        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.ITargetValue<bool>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        #endregion

        #region IControllable Members

        /// <summary>
        /// Handlers attached through IControllable are added to and removed from the base
        /// ControllableChanged event.
        /// </summary>
        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }

        #endregion
    }
}
