/*
 * On/off object-model control item for tilt correction. When its target is set to true, it also
 * sets the shared manual-mode object's actual value to true. It keeps a reference to that
 * manual-mode object, supplied by TiltCorrection, and forwards three explicit interface events to
 * the base class.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class TiltCorrectionIsOn : ObjectModelControlItemBoolean, ITiltCorrectionIsOn
    {
        ITiltCorrectionManualMode tiltCorrectionManualMode;

        public TiltCorrectionIsOn(ISessionInformation sessionInfo, string objectName, ITiltCorrectionManualMode tiltCorrectionManualMode)
            : base(sessionInfo, objectName)
        {
            this.tiltCorrectionManualMode = tiltCorrectionManualMode;
        }

        public override bool TargetValue
        {
            get
            {
                return base.TargetValue;
            }
            // The base target is written first. Then, only for true, the manual-mode object is
            // cast to IWritableActualValue<bool> and its actual value is set, so setting false
            // leaves manual mode unchanged. The cast throws InvalidCastException if the object
            // lacks that interface, and by then the base write has already happened.
            set
            {
                base.TargetValue = value;
                if (value == true)
                {
                    ((IWritableActualValue<bool>)tiltCorrectionManualMode).ActualValue = value;
                }
            }
        }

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

        #region IActualValue Members


        event EventHandler<Rendario.EventArgs<bool>> Applications.SAL.IActualValue<bool>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }

        #endregion
    }
}
