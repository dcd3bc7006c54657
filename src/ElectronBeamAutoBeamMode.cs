/*
 * Boolean control item exposed as IElectronBeamAutoBeamMode, adding nothing to
 * ObjectModelControlItemBoolean except the pass-through constructor.
 */
using System;

using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class ElectronBeamAutoBeamMode : ObjectModelControlItemBoolean, IElectronBeamAutoBeamMode
    {
        #region constructors
        public ElectronBeamAutoBeamMode(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {

        }
        #endregion

        #region ITargetValue<bool> members
        /// <summary>
        /// This explicit event and the IControllable one below forward add and remove to the base
        /// events, so handlers attached through either interface end up on the class's own events.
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
