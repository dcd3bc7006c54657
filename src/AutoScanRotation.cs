/*
 * Exposes the auto-scan rotation as an angle-valued control item bound to an object name within a
 * session. Its explicit interface events pass each add and remove straight to the base event of
 * the same name, so interface subscribers get exactly the base notifications.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{

    internal class AutoScanRotation : ObjectModelControlItemFloat<Angle>, IAutoScanRotation
    {
        public AutoScanRotation(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        { }


        event EventHandler<EventArgs<Angle>> ITargetValue<Angle>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        event EventHandler<EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }

        }
    }
}
