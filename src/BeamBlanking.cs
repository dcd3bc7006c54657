/*
 * Wraps a boolean control item for beam blanking and adds a PreBeamBlank event, raised with the
 * requested value before a new target value reaches the base class. The explicit interface events
 * forward subscriptions to the matching base events, so handlers attached through ITargetValue,
 * IControllable or IActualValue join the same events as handlers attached to the class itself.
 */
using System;

using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class BeamBlanking : ObjectModelControlItemBoolean, IBeamBlanking
    {
        #region constructors
        public BeamBlanking(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {

        }
        #endregion

        #region implementation
        public override bool TargetValue
        {
            get { return base.TargetValue; }
            set
            {
                // The event fires before base.TargetValue is assigned, so an exception thrown by a
                // handler stops the assignment from happening.
                if (PreBeamBlank != null)
                    PreBeamBlank(this, new Rendario.EventArgs<bool>(value));
                base.TargetValue = value;
            }
        }

        public event EventHandler<Rendario.EventArgs<bool>> PreBeamBlank;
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

        #region IActualValue<bool> members

        event EventHandler<Rendario.EventArgs<bool>> IActualValue<bool>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
        #endregion

    }
}
