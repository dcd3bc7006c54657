/*
 * Exposes a floating-point object-model control item through IDarkField. The session, object name,
 * starting target value and limits pass unchanged to the base class, which holds the value.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class DarkField : ObjectModelControlItemFloat, IDarkField
    {
        public DarkField(ISessionInformation sessionInfo, string objectName, double initialTargetValue, Limits<double> limits)
            : base(sessionInfo, objectName, initialTargetValue, limits)
        {
        }

        #region ITargetValue<double> Members

        /// <summary>
        /// Add and remove forward to the base event, so a handler attached through
        /// ITargetValue&lt;double&gt; receives the base class's target-value notifications.
        /// </summary>
        event EventHandler<Rendario.EventArgs<double>> Applications.SAL.ITargetValue<double>.TargetValueChanged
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
