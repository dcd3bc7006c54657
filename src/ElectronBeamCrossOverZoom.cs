/*
 * Exposes the electron beam cross-over zoom as a unitless double control item, bound by object
 * name within a session. Four explicit interface events each pass add and remove to the base event
 * of the same name: target value, controllable state, logical limits and actual value. Subscribing
 * through any of these interfaces is therefore the same as subscribing on the base object, with no
 * filtering or conversion in between.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{

    internal class ElectronBeamCrossOverZoom : ObjectModelControlItemFloat, IElectronBeamCrossOverZoom
    {
        public ElectronBeamCrossOverZoom(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        event EventHandler<EventArgs<double>> ITargetValue<double>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        event EventHandler<EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }

        }

        event EventHandler<EventArgs<Limits<double>>> ILogicalLimits<double>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }

        event EventHandler<EventArgs<double>> IActualValue<double>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
