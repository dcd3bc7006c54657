using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

using Rendario.Applications.SAL.Infrastructure;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// This class is the Infrared beam class for the SAL interface
    /// </summary>
    internal partial class InfraredBeam : IInfraredBeam
    {
        #region Private Members

        /// <summary>
        /// These values are local to the InfraredBeam class
        /// </summary>
        private const string brightFieldIsOnObjectModelName = "BrightFieldIsOn";
        private const string brightFieldValueObjectModelName = "BrightFieldValue";
        private const string darkFieldIsOnObjectModelName = "DarkFieldIsOn";
        private const string darkFieldValueObjectModelName = "DarkFieldValue";

        private const string beamScanningObjectModelName = "Scanning";

        private const string horizontalFieldWidthObjectModelName = "HorizontalFieldWidth";

        /// <summary>
        /// Infrared camera angle
        /// </summary>

        // The HiResOpticalTiltAngle angle is 52 degrees
        private readonly Angle HiResOpticalTiltAngle = new Angle(52.0, AngleUnit.Degree);

        // The HiResOpticalLowMagTiltAngle angle is 52 degrees
        private readonly Angle HiResOpticalLowMagTiltAngle = new Angle(52.0, AngleUnit.Degree);

        // The NOCTiltAngle is -26 degrees
        private readonly Angle NOCTiltAngle = new Angle(-26.0, AngleUnit.Degree);

        /// <summary>
        /// The IRCameraDetectorTiltAngle is 0
        /// </summary>
        private readonly Angle IRCameraDetectorTiltAngle = new Angle(0.0, AngleUnit.Degree);

        /// <summary>
        /// These values are derived from the IInfraseredBeam class
        /// </summary>
        private readonly IHorizontalFieldWidth horizontalFieldWidth;

        /// <summary>
        /// Stays null until Initialize is called; the Detector property checks for null, so
        /// BeamTiltAngle can be read before that.
        /// </summary>
        private IMicroscope microscope;

        private readonly ISessionInformation sessionInfo;

        private IBeamScanning beamScanning;

        private IBrightField brightField;
        private IBrightFieldIsOn brightFieldIsOn;
        private IDarkField darkField;
        private IDarkFieldIsOn darkFieldIsOn;

        #endregion

        #region Public Functions
        /// <summary>
        /// The following methods are derived from the IInfraredBeam class
        /// </summary>
        /// <param name="sessionInfo"></param>
        /// <param name="settings"></param>
        /// <param name="beamObjectModelName"></param>
        public InfraredBeam(ISessionInformation sessionInfo, IBeamSettings settings, string beamObjectModelName)
        {
            // Construct and initialize Infrared Beam.
            string hFWObjModelName = string.Format("{0}.{1}", beamObjectModelName, horizontalFieldWidthObjectModelName);
            // The object model name joins the beam name and the child name with a dot, e.g. "IR"
            // gives "IR.HorizontalFieldWidth".
            this.horizontalFieldWidth = (IHorizontalFieldWidth)PolicyInjection.Create<HorizontalFieldWidth, IHorizontalFieldWidth>(sessionInfo, hFWObjModelName);

            // Construct and initialize the scanning subsystem object.
            string scanningObjModelName = string.Format("{0}.{1}", beamObjectModelName, beamScanningObjectModelName);
            var scanning = PolicyInjection.Create<BeamScanning, IBeamScanning>(sessionInfo, scanningObjModelName, BeamType.Infrared);
            this.beamScanning = (IBeamScanning)scanning;

            // sessionInfo is assigned only after the children are built; those children are given
            // the parameter directly, not the field.
            this.sessionInfo = sessionInfo;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method is derived from the IInfraredBeam class
        /// </summary>
        /// <param name="microscope"></param>
        public void Initialize(IMicroscope microscope)
        {
            this.microscope = microscope;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the brightfield control for the IR camera.
        /// </summary>
        public IBrightField BrightField
        {
            get
            {
                // The first read builds the control, limited to 0 to 100 with a default of 0;
                // later reads return that one, so what is set on it is kept.
                double minVal = 0;  // Minimum value
                double maxVal = 100; // Maximum value
                var logicalLimits = new Limits<double>(minVal, maxVal);
                double dVal = 0;    // Default value
                return brightField ?? (brightField = new BrightField(sessionInfo, "BrightField", dVal, logicalLimits));
            }
        }

        /// <summary>
        /// This method is derived from the IInfraredBeam class
        /// </summary>
        public IBrightFieldIsOn BrightFieldIsOn
        {
            get
            {
                // Built on the first read; every read returns the same instance.
                return brightFieldIsOn ?? (brightFieldIsOn = new BrightFieldIsOn(sessionInfo, brightFieldIsOnObjectModelName));
            }
        }

        /// <summary>
        /// This method is derived from the IInfraredBeam class
        /// </summary>
        public IDarkFieldIsOn DarkFieldIsOn
        {
            get
            {
                return darkFieldIsOn ?? (darkFieldIsOn = new DarkFieldIsOn(sessionInfo, darkFieldIsOnObjectModelName));
            }
        }

        /// <summary>
        /// This method is derived from the IInfraredBeam class
        /// </summary>
        public IDarkField DarkField
        {
            get
            {
                double minVal = 0;  // Minimum value
                double maxVal = 100; // Maximum value
                var logicalLimits = new Limits<double>(minVal, maxVal);
                double dVal = 0;    // Default value
                // Unlike BrightField, which uses the literal "BrightField", this one uses the
                // "DarkFieldValue" name constant.
                return darkField ?? (darkField = new DarkField(sessionInfo, darkFieldValueObjectModelName, dVal, logicalLimits));
            }
        }

        /// <summary>
        /// Gets the infrared beam tilt angle.
        /// </summary>
        /// <returns></returns>
        public Angle BeamTiltAngle
        {
            get
            {
                // Returned unchanged when no microscope is set, no detector is attached, or the
                // detector type is not one listed below.
                Angle tilt = new Angle(0.0, AngleUnit.Degree);

                Detector detector = this.Detector;

                if (detector != null)
                {
                    switch (detector.DetType)
                    {
                        // Both high resolution optical modes give 52 degrees, the narrow optical
                        // one gives -26, and the infrared camera gives 0.
                        case DetectorType.HighResolutionOptical:
                            tilt = this.HiResOpticalTiltAngle;
                            break;
                        case DetectorType.HighResolutionOpticalLowMag:
                            tilt = this.HiResOpticalLowMagTiltAngle;
                            break;
                        case DetectorType.NarrowOptical:
                            tilt = this.NOCTiltAngle;
                            break;
                        case DetectorType.InfraredCamera:
                            tilt = this.IRCameraDetectorTiltAngle;
                            break;
                    }
                }

                return tilt;
            }
        }

        /// <summary>
        /// Gets the infrared beam horizontal field width.
        /// </summary>
        public IHorizontalFieldWidth HorizontalFieldWidth
        {
            get { return this.horizontalFieldWidth; }
        }

        /// <summary>
        /// Gets the IR scanning object.
        /// </summary>
        public IBeamScanning Scanning
        {
            get { return this.beamScanning; }
        }

        /// <summary>
        /// Gets the Attached detector
        /// </summary>
        private Detector Detector
        {
            get
            {
                if (this.microscope != null)
                {
                    // Asks for the detector attached to the infrared beam, not to whichever beam
                    // is active.
                    return this.microscope.Imaging.DetectorManager.GetAttachedDetector(BeamType.Infrared);
                }

                return null;
            }
        }
        #endregion
    }
}
