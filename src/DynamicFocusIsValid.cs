/*
 * Exposes an on/off object-model control item through IDynamicFocusIsValid, with its own Hint
 * created once in the constructor. Only the target-value event is forwarded explicitly to the base
 * class.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class DynamicFocusIsValid : ObjectModelControlItemBoolean, IDynamicFocusIsValid
    {
        private IHint hint;

        public DynamicFocusIsValid(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
            hint = new Hint();
        }

        #region IDynamicFocusIsValid Members
        public IHint Hint
        {
            get { return hint; }
        }

        #endregion

        #region ITargetValue<bool> Members


        /// <summary>
        /// Forwards handlers to the base TargetValueChanged event.
        /// </summary>
        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.ITargetValue<bool>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        #endregion
    }
}
