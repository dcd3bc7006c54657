/*
 * Declares the beam subsystems: apertures, scanning with its reduced-area, spot and strategy
 * settings, beam, UC and lens mode controls, beam sources, and tilt correction. They reuse the
 * capability interfaces of the controls, with plain properties and methods where a subsystem holds
 * lists or selections. Scanning is layered: IBeamScanning has the frame resolution, dwell time and
 * color depth, IReducedAreaScanSettings has its own set of those, and IScanMode holds a ScanMode
 * of FullFrame, ReducedArea or Spot.
 */
using System;
using System.Collections.Generic;
using Rendario.Common.Quantities;
using Rendario.Common.Types;

namespace Rendario.Applications.SAL
{
    public interface IAperture : IIsAvailable
    {
        Length InitialDiameter { get; }
    }

    /// <summary>
    /// The apertures of a beam, selected by index or by the beam current they give.
    /// </summary>
    public interface IApertures
    {
        bool IsIndexedAperture { get; }

        int Count { get; }

        /// <summary>
        /// The tests show that an out-of-range index throws ArgumentOutOfRangeException and keeps
        /// the previous selection.
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// The tests show that this equals SelectedIndex after either way of selecting.
        /// </summary>
        int CurrentSelectedApertureIndex { get; }

        bool GetApertureAvailabilityByIndex(int apertureIndex);

        IAperture GetApertureByIndex(int index);

        /// <summary>
        /// Picks the aperture with the closest expected current: with electron currents 1E-10 and
        /// 4.5E-10 at indexes 4 and 5, a request of 4E-10 gives 5.
        /// </summary>
        int GetApertureIndexByBeamCurrent(Current beamCurrent);

        /// <summary>
        /// Follows the same range check as the SelectedIndex setter.
        /// </summary>
        void SetApertureByIndex(int index);

        /// <summary>
        /// The tests show that a zero or negative current throws ArgumentOutOfRangeException and
        /// leaves the selection unchanged.
        /// </summary>
        void SelectApertureByBeamCurrent(Current beamCurrent);

        /// <summary>
        /// Expected current of one aperture, where IApertures.Count bounds the index.
        /// </summary>
        Current GetExpectedBeamCurrent(int apertureIndex);

        Length GetInitialDiameter(int apertureIndex);
    }

    public interface IBeamScanning : IIsAvailable
    {
        IBeamSpotModeSettings BeamSpotModeSettings { get; }

        IScanMode ScanMode { get; }

        IReducedAreaScanSettings ReducedAreaScanSettings { get; }

        IBeamScanStrategy BeamScanStrategy { get; }

        IList<ScanResolution> Resolutions { get; }

        /// <summary>
        /// A separate list from Resolutions; SupportsScanResolution checks a single resolution.
        /// </summary>
        IList<ScanResolution> LiveImagingResolutions { get; }

        /// <summary>
        /// A change raises ScanResolutionChanged with the new resolution in Value.
        /// </summary>
        ScanResolution Resolution { get; set; }

        IDwellTime DwellTime { get; }

        /// <summary>
        /// ColorDepth is set separately from this list of supported depths.
        /// </summary>
        IList<int> PlatformSupportedColorDepths { get; }

        int ColorDepth { get; set; }

        bool SupportsScanResolution(ScanResolution scanResolution);

        void RestartScan();

        event EventHandler<ScanResolutionChangedEventArgs> ScanResolutionChanged;
    }

    public interface IScanMode : IIsAvailable
    {
        ScanMode Mode { get; set; }
    }

    /// <summary>
    /// Scanning of part of the frame; the area is given in percent of the image.
    /// </summary>
    public interface IReducedAreaScanSettings
    {
        /// <summary>
        /// A System.Windows.Rect, so it has an origin with a width and height.
        /// </summary>
        System.Windows.Rect ScanArea { get; }

        IDwellTime DwellTime { get; }

        ScanResolution Resolution { get; set; }

        IList<ScanResolution> Resolutions { get; }

        int ColorDepth { get; set; }

        /// <summary>
        /// Returns four edges, whereas SetScanArea takes an origin and a size.
        /// </summary>
        void GetScanArea(out double left, out double right, out double top, out double bottom);

        void SetScanArea(System.Windows.Rect imageRectangleInPercent);

        /// <summary>
        /// Takes the same area as a top-left point and a size instead of one Rect.
        /// </summary>
        void SetScanArea(System.Windows.Point topLeftLocation, System.Windows.Size size);

        event EventHandler<ScanResolutionChangedEventArgs> ScanResolutionChanged;
    }

    public interface IBeamScanStrategy
    {
        ILineIntegration LineIntegration { get; }

        IScanInterlacing ScanInterlacing { get; }
    }

    public interface IBeamSpotModeSettings
    {
        System.Windows.Point Position { get; set; }

        /// <summary>
        /// Both the position and the corrected position can be set.
        /// </summary>
        System.Windows.Point CorrectedPosition { get; set; }
    }

    public interface IBeamModeControl : IIsAvailable, IControllable
    {
        string DescriptionString { get; }

        /// <summary>
        /// AvailableModes and AllowedModes are separate lists; a change to the allowed list raises
        /// AllowedModesChanged.
        /// </summary>
        IList<BeamModeDescriptor> AvailableModes { get; }

        IList<BeamModeDescriptor> AllowedModes { get; }

        /// <summary>
        /// CurrentModeChanged carries the new mode in its CurrentMode property.
        /// </summary>
        BeamModeDescriptor CurrentMode { get; set; }

        event EventHandler<AllowedModesChangedEventArgs> AllowedModesChanged;

        event EventHandler<CurrentModeChangedEventArgs> CurrentModeChanged;
    }

    /// <summary>
    /// Its target can be set directly, and it holds the auto beam mode switch.
    /// </summary>
    public interface IUCModeControl : IWritableTargetValue<bool>, IControllable, IIsAvailable
    {
        IElectronBeamAutoBeamMode ElectronBeamAutoBeamMode { get; }
    }

    public interface IElectronBeamLensModeControl : IIsAvailable
    {
        IList<ElectronBeamLensMode> AvailableModes { get; }

        ElectronBeamLensMode LensMode { get; set; }
    }

    /// <summary>
    /// Each source reading is available twice: as a parameter with change events and as a double
    /// from a Get method.
    /// </summary>
    public interface IBeamSource
    {
        IBeamSourceEmissionCurrent EmissionCurrent { get; }

        IBeamSourceExtractorVoltage ExtractorVoltage { get; }

        IBeamSourceSuppressorVoltage SuppressorVoltage { get; }

        double GetEmissionCurrent();

        double GetExtractorVoltage();

        double GetSuppressorVoltage();
    }

    /// <summary>
    /// Adds the electron source readings, again as parameters and as doubles.
    /// </summary>
    public interface IElectronBeamSource : IBeamSource
    {
        IElectronBeamSourceC1Voltage C1Voltage { get; }

        IElectronBeamSourceCoulombTubeCurrent CoulombTubeCurrent { get; }

        IElectronBeamSourceCoulombVoltage CoulombVoltage { get; }

        IElectronBeamSourceFilamentCurrent FilamentCurrent { get; }

        IElectronBeamSourceFilamentVoltage FilamentVoltage { get; }

        IElectronBeamSourceHvCurrent HVCurrent { get; }

        IElectronBeamSourceTemperature Temperature { get; }

        IElectronBeamSourceTotalHVCurrent TotalHVCurrent { get; }

        double GetC1Voltage();

        double GetCoulombTubeCurrent();

        double GetCoulombVoltage();

        double GetFilamentCurrent();

        double GetFilamentVoltage();

        double GetHVCurrent();

        double GetTemperature();

        double GetTotalHVCurrent();
    }

    /// <summary>
    /// Adds heating, lens voltages, expected lifetime and automatic startup to the common source
    /// readings.
    /// </summary>
    public interface IIonBeamSource : IBeamSource
    {
        bool HeatAlertEnabled { get; }

        IonSourceState IonSourceState { get; }

        bool IsAutomaticHeatingAvailable { get; }

        bool IsSourceHeatingRequired { get; }

        IExpectedLifeTimeLeft ExpectedLifeTimeLeft { get; }

        ILensC1Voltage LensC1Voltage { get; }

        ILensC2Voltage LensC2Voltage { get; }

        IIonBeamSourceAutoStartup AutoStartup { get; }

        void SetHeatAlertEnabled(bool enabled);

        void HeatIonSource();
    }

    public interface IIonBeamSourceAutoStartup
    {
        /// <summary>
        /// ActionState has the single member failed.
        /// </summary>
        ActionState State { get; }
    }

    /// <summary>
    /// Combines angle, on switch, manual mode, pre-tilt and dynamic focus items.
    /// </summary>
    public interface ITiltCorrection
    {
        ITiltCorrectionAngle TiltCorrectionAngle { get; }

        ITiltCorrectionIsOn TiltCorrectionIsOn { get; }

        ITiltCorrectionManualMode TiltCorrectionManualMode { get; }

        ITiltCorrectionPreTilt TiltCorrectionPreTilt { get; }

        IDynamicFocusIsOn DynamicFocusIsOn { get; }

        IDynamicFocusIsValid DynamicFocusIsValid { get; }
    }

    public interface IIonTiltCorrection : ITiltCorrection
    {
    }

    /// <summary>
    /// A hint that an item gives its user.
    /// </summary>
    public interface IHint
    {
    }
}
