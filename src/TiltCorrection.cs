/*
 * Groups six tilt-correction and dynamic-focus object-model items under one object that serves
 * both ITiltCorrection and IIonTiltCorrection. The constructor creates every item from the same
 * session and names each one by appending a fixed suffix to the given object name. The properties
 * then hand out those same instances for the object's lifetime. The manual-mode item is created
 * before the on/off item because the on/off item receives it and writes to it when switched on.
 */
using Rendario.Applications.SAL;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class TiltCorrection : ITiltCorrection, IIonTiltCorrection
    {
        private readonly ITiltCorrectionAngle tiltCorrectionAngleObject;
        private readonly ITiltCorrectionIsOn tiltCorrectionIsOn;
        private readonly ITiltCorrectionManualMode tiltCorrectionManualMode;
        private readonly ITiltCorrectionPreTilt tiltCorrectionPreTilt;
        private readonly IDynamicFocusIsOn dynamicFocusIsOn;
        private readonly IDynamicFocusIsValid dynamicFocusIsValid;

        /// <summary>
        /// Example: objectModelObjectName "Beam" gives "Beam.TiltCorrectionAngle" and
        /// "Beam.DynamicFocusIsOn". The manual-mode and pre-tilt names carry the longer suffixes
        /// TiltCorrectionAngleManualMode and TiltCorrectionAngleSpecimenPreTilt.
        /// </summary>
        public TiltCorrection(ISessionInformation sessionInfo, string objectModelObjectName)
        {
            tiltCorrectionManualMode = new TiltCorrectionManualMode(sessionInfo, objectModelObjectName  + ".TiltCorrectionAngleManualMode");
            tiltCorrectionAngleObject = new TiltCorrectionAngle(sessionInfo, objectModelObjectName + ".TiltCorrectionAngle");
            tiltCorrectionIsOn = new TiltCorrectionIsOn(sessionInfo, objectModelObjectName + ".TiltCorrectionIsOn", tiltCorrectionManualMode);
            tiltCorrectionPreTilt = new TiltCorrectionPreTilt(sessionInfo, objectModelObjectName + ".TiltCorrectionAngleSpecimenPreTilt");
            dynamicFocusIsOn = new DynamicFocusIsOn(sessionInfo, objectModelObjectName + ".DynamicFocusIsOn");
            dynamicFocusIsValid = new DynamicFocusIsValid(sessionInfo, objectModelObjectName + ".DynamicFocusIsValid");
        }

        #region ITiltCorrection Members

        /// <summary>
        /// Each getter returns the field set in the constructor, and no getter creates a new
        /// object.
        /// </summary>
        public ITiltCorrectionAngle TiltCorrectionAngle
        {
            get { return tiltCorrectionAngleObject; }
        }

        public ITiltCorrectionIsOn TiltCorrectionIsOn
        {
            get { return tiltCorrectionIsOn; }
        }

        public ITiltCorrectionManualMode TiltCorrectionManualMode
        {
            get { return tiltCorrectionManualMode; }
        }

        public ITiltCorrectionPreTilt TiltCorrectionPreTilt
        {
            get { return tiltCorrectionPreTilt; }
        }

        public IDynamicFocusIsOn DynamicFocusIsOn
        {
            get { return dynamicFocusIsOn; }
        }

        public IDynamicFocusIsValid DynamicFocusIsValid
        {
            get { return dynamicFocusIsValid; }
        }

        #endregion
    }
}
