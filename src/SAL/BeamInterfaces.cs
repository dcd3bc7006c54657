/*
 * Declares the beam contracts: IBeam with tilt, field width and scanning; the electron, ion and
 * infrared beams that extend it; IBeams, which holds one of each and looks them up by BeamType;
 * and the specimen current readings. Most beam members return a control, parameter or subsystem
 * interface from the other SAL files rather than a raw value, and callers read and set values
 * through those. The electron and ion beams declare their shared members separately, with no
 * common base beyond IBeam, so a member added to one is not added to the other.
 */
using System.Collections.Generic;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// What every beam has, the infrared one included.
    /// </summary>
    public interface IBeam
    {
        /// <summary>
        /// A plain Angle with no change event, unlike the controls below.
        /// </summary>
        Angle BeamTiltAngle { get; }

        IHorizontalFieldWidth HorizontalFieldWidth { get; }

        /// <summary>
        /// Resolution, scan mode, dwell time and reduced-area settings are reached through this
        /// object.
        /// </summary>
        IBeamScanning Scanning { get; }
    }

    /// <summary>
    /// The electron beam; IsAvailable tells whether beam deceleration is configured.
    /// </summary>
    public interface IElectronBeam : IBeam, IIsAvailable
    {
        /// <summary>
        /// Apertures are selected by index or by the closest expected beam current; the tests show
        /// both.
        /// </summary>
        IApertures Apertures { get; }

        IHighVoltage HighVoltage { get; }

        IBeamCurrent BeamCurrent { get; }

        IBeamShift BeamShift { get; }

        IStigmator Stigmator { get; }

        IMuiStigmator MuiStigmator { get; }

        IWorkingDistance WorkingDistance { get; }

        IMuiWorkingDistance MuiWorkingDistance { get; }

        IEucentricWorkingDistance EucentricWorkingDistance { get; }

        IBeamSpot BeamSpot { get; }

        IBeamBlanking BeamBlanker { get; }

        IBeamIsOn BeamIsOn { get; }

        IBeamDiameter BeamDiameter { get; }

        IPixelRatioWidthOverHeight PixelRatioWidthOverHeight { get; }

        IScanRotation ScanRotation { get; }

        IHalfOpeningAngle HalfOpeningAngle { get; }

        IBeamSource Source { get; }

        /// <summary>
        /// The tests show that each read of BeamSettings.BeamSettlingTimes hands out new settling
        /// time objects, so changing one does not change what other callers see.
        /// </summary>
        IBeamSettings BeamSettings { get; set; }

        ValueChangeSettlingTimes BeamCurrentSettlingTimes { get; set; }

        /// <summary>
        /// In the offline configuration these are 10, 20 and 30 kV for the electron beam.
        /// </summary>
        IList<Voltage> PredefinedVoltages { get; }

        /// <summary>
        /// Sets both targets in one call; for the ion beam the tests show that a voltage above the
        /// limit throws ArgumentOutOfRangeException and leaves the voltage target as it was.
        /// </summary>
        void SetBeamCurrentAndHighVoltage(Current current, Voltage voltage);

        /// <summary>
        /// The current is predicted from these inputs, not measured.
        /// </summary>
        Current GetExpectedBeamCurrent(Voltage voltage, double spot, Length apertureDiameter);

        Current GetExpectedBeamCurrent(Length apertureDiameter);

        /// <summary>
        /// Uses the high voltage target; the tests show the result changing when that target
        /// changes.
        /// </summary>
        Current GetExpectedBeamCurrentByIndex(int apertureIndex);

        Length GetExpectedBeamDiameter(Voltage voltage, double spot, Length apertureDiameter);

        /// <summary>
        /// The tests show that without a voltage, or with an unknown one, this returns the list for
        /// the first configured voltage.
        /// </summary>
        IList<Current> GetBeamCurrents();

        IList<Current> GetBeamCurrents(Voltage highVoltage);

        ITiltCorrection TiltCorrection { get; }

        IElectronBeamLensModeControl LensModeControl { get; }

        IBeamDecelerationEnabled BeamDecelerationEnabled { get; }

        ILandingEnergy LandingEnergy { get; }

        IStageBias StageBias { get; }

        IAutoScanRotation AutoScanRotation { get; }

        IElectronBeamCrossOverZoom CrossOverZoom { get; }

        IBeamModeControl BeamModeControl { get; }

        IUCModeControl UCModeControl { get; }

        IATubeOvercurrentProtectionIsActivated ATubeOvercurrentProtectionIsActivated { get; }
    }

    /// <summary>
    /// Repeats most electron beam members but has no IsAvailable, lens mode, deceleration, landing
    /// energy or mode controls; it adds the overload below, a fast mill mode and its own tilt
    /// correction type.
    /// </summary>
    public interface IIonBeam : IBeam
    {
        IApertures Apertures { get; }

        IHighVoltage HighVoltage { get; }

        IBeamCurrent BeamCurrent { get; }

        IBeamShift BeamShift { get; }

        IStigmator Stigmator { get; }

        IMuiStigmator MuiStigmator { get; }

        IWorkingDistance WorkingDistance { get; }

        IMuiWorkingDistance MuiWorkingDistance { get; }

        IEucentricWorkingDistance EucentricWorkingDistance { get; }

        IBeamSpot BeamSpot { get; }

        IBeamBlanking BeamBlanker { get; }

        IBeamIsOn BeamIsOn { get; }

        IBeamDiameter BeamDiameter { get; }

        IPixelRatioWidthOverHeight PixelRatioWidthOverHeight { get; }

        IScanRotation ScanRotation { get; }

        IHalfOpeningAngle HalfOpeningAngle { get; }

        IBeamSource Source { get; }

        IBeamSettings BeamSettings { get; set; }

        ValueChangeSettlingTimes BeamCurrentSettlingTimes { get; set; }

        IList<Voltage> PredefinedVoltages { get; }

        void SetBeamCurrentAndHighVoltage(Current current, Voltage voltage);

        Current GetExpectedBeamCurrent(Voltage voltage, double spot, Length apertureDiameter);

        Current GetExpectedBeamCurrent(Length apertureDiameter);

        Current GetExpectedBeamCurrentByIndex(int apertureIndex);

        Length GetExpectedBeamDiameter(Voltage voltage, double spot, Length apertureDiameter);

        IList<Current> GetBeamCurrents();

        IList<Current> GetBeamCurrents(Voltage highVoltage);

        /// <summary>
        /// Takes the voltage as an argument instead of using the high voltage target.
        /// </summary>
        Current GetExpectedBeamCurrent(Length apertureDiameter, Voltage highVoltage);

        /// <summary>
        /// IIonTiltCorrection adds no members to ITiltCorrection.
        /// </summary>
        IIonTiltCorrection TiltCorrection { get; }

        IIonFastMillMode FastMillMode { get; }
    }

    /// <summary>
    /// Has bright and dark field levels with on switches, but no apertures, high voltage or beam
    /// current.
    /// </summary>
    public interface IInfraredBeam : IBeam
    {
        IBrightField BrightField { get; }

        IBrightFieldIsOn BrightFieldIsOn { get; }

        IDarkField DarkField { get; }

        IDarkFieldIsOn DarkFieldIsOn { get; }

        void Initialize(IMicroscope microscope);
    }

    /// <summary>
    /// The beams of the microscope; a beam that could not be built is null.
    /// </summary>
    public interface IBeams
    {
        /// <summary>
        /// May be null, so check before use; the same holds for the other two beams.
        /// </summary>
        IElectronBeam ElectronBeam { get; }

        IIonBeam IonBeam { get; }

        IInfraredBeam InfraredBeam { get; }

        ICollection<BeamType> AvailableBeams { get; }

        /// <summary>
        /// Returns the common IBeam; cast it to reach members of a specific beam.
        /// </summary>
        IBeam this[BeamType beamType] { get; }

        void Initialize(IMicroscope microscope);
    }

    /// <summary>
    /// Groups the two switches and two readings declared under the SpecimenCurrent namespace.
    /// </summary>
    public interface ISpecimenCurrent
    {
        SpecimenCurrent.IExternalMeasurementIsOn ExternalMeasurementIsOn { get; }

        SpecimenCurrent.IHighCurrentRangeIsOn HighCurrentRangeIsOn { get; }

        SpecimenCurrent.IIsSpecimenCurrentValid IsSpecimenCurrentValid { get; }

        SpecimenCurrent.ISpecimenCurrentValue Value { get; }
    }
}
