/*
 * Exposes an on/off object-model control item through IDarkFieldIsOn. The base class holds the
 * value, and the explicit interface events forward their handlers to the base events.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class DarkFieldIsOn : ObjectModelControlItemBoolean, IDarkFieldIsOn
    {
        public DarkFieldIsOn(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
        }

        #region IControllable Members

        /// <summary>
        /// A handler attached through IControllable is added to the base ControllableChanged event
        /// and removed from it the same way.
        /// </summary>
        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }

        #endregion

        #region ITargetValue<bool> Members


        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.ITargetValue<bool>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        #endregion
    }
}
