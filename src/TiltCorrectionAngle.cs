/*
 * Angle-typed object-model control item exposed through ITiltCorrectionAngle. The constructor
 * fixes its starting target at 0 degrees and hands the base class limits of -360 to 360 degrees,
 * so callers supply only the session and object name. Four explicit interface events, for target
 * value, controllability, actual value and logical limits, forward add and remove to the base
 * class events.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{
    internal class TiltCorrectionAngle : ObjectModelControlItemFloat<Angle>, ITiltCorrectionAngle
    {
        /// <summary>
        /// The starting angle and both limits are built in degrees. The range spans 720 degrees,
        /// one full turn either side of zero.
        /// </summary>
        public TiltCorrectionAngle(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName, new Angle(0, AngleUnit.Degree), new Limits<Angle>(new Angle(-360, AngleUnit.Degree), new Angle(360, AngleUnit.Degree)))
        {
        }

        #region ITargetValue<Angle> Members

        event EventHandler<Rendario.EventArgs<Angle>> Applications.SAL.ITargetValue<Angle>.TargetValueChanged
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

        #region IActualValue Members


        event EventHandler<Rendario.EventArgs<Angle>> Applications.SAL.IActualValue<Angle>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }

        #endregion


        #region ILogicalLimits<Angle> Members


        event EventHandler<Rendario.EventArgs<Limits<Angle>>> Applications.SAL.ILogicalLimits<Angle>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }

        #endregion
    }
}
