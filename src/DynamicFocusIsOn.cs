/*
 * Exposes an on/off object-model control item through IDynamicFocusIsOn and adds a Hint object to
 * it. Value handling stays in the base class, and the explicit interface events forward to base
 * events.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class DynamicFocusIsOn : ObjectModelControlItemBoolean, IDynamicFocusIsOn
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every read of Hint returns the
        /// same instance.
        /// </summary>
        private IHint hint;

        public DynamicFocusIsOn(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
            hint = new Hint();
        }

        #region IDynamicFocusIsOn Members
        public IHint Hint
        {
            get { return hint; }
        }

        #endregion

        #region ITargetValue<bool> Members


        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.ITargetValue<bool>.TargetValueChanged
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
    }
}
