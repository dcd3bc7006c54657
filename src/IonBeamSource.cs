/*
 * Provides beam-side SAL objects: an ion beam source whose heating queries return fixed answers,
 * reduced-area scan settings, integer parameters for interlacing and line integration with fixed
 * ranges, and a beam current control item with a default and limits. IonBeamSource builds its
 * three child objects through policy injection, naming each one after the source's object name
 * plus a dotted segment. The reduced-area scan settings check a new resolution against the list
 * for their beam type, taken from the offline configuration singleton, before storing it and
 * raising ScanResolutionChanged.
 */
using System;
using Rendario.Applications.SAL;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Quantities;
using Rendario.Common.Types;
using Rendario.Generics;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SimulationData = Rendario.Applications.SAL.Infrastructure.OffLineSalConfigurationSingleton;
//-----------------------------------------------------------------------------------------------------------------------
namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// Ion beam source whose heating queries return constants; the heat-alert flag is its only
    /// state that callers can change.
    /// </summary>
    internal class IonBeamSource : BeamSource, IIonBeamSource
    {
        /// <summary>
        /// False until SetHeatAlertEnabled changes it; HeatAlertEnabled reads it back unchanged.
        /// </summary>
        bool heatAlert = false;
        IExpectedLifeTimeLeft expectedLifeTimeLeft;
        ILensC2Voltage lensC2Voltage;
        ILensC1Voltage lensC1Voltage;
        /// <summary>
        /// Created once in the constructor, so AutoStartup returns the same instance for the
        /// lifetime of this object.
        /// </summary>
        readonly IIonBeamSourceAutoStartup autoStartup;

        public IonBeamSource(ISessionInformation sessionInfo, string ionBeamSourceObjectModelName)
            : base(sessionInfo, ionBeamSourceObjectModelName)
        {
            // Child names are the parent name, a dot, then the segment; for example, a source
            // named "Src" gives "Src.ExpectedLifetimeLeft".
            string fullObjectName = string.Format("{0}.{1}", ionBeamSourceObjectModelName, "ExpectedLifetimeLeft");
            // PolicyInjection.Create constructs the concrete type with the given arguments and
            // returns it typed as the interface, wrapped so that configured call-handler policies
            // can run around its calls.
            this.expectedLifeTimeLeft = PolicyInjection.Create<ExpectedLifeTimeLeft, IExpectedLifeTimeLeft>
                (sessionInfo, fullObjectName);

            fullObjectName = string.Format("{0}.{1}", ionBeamSourceObjectModelName, "LensC2Voltage");
            this.lensC2Voltage = PolicyInjection.Create<LensC2Voltage, ILensC2Voltage>
                (sessionInfo, fullObjectName);

            fullObjectName = string.Format("{0}.{1}", ionBeamSourceObjectModelName, "LensC1Voltage");
            this.lensC1Voltage = PolicyInjection.Create<LensC1Voltage, ILensC1Voltage>
                (sessionInfo, fullObjectName);
            // Unlike the three children above, the auto-startup object is constructed directly,
            // with no session, object name or policy injection.
            autoStartup = new IonBeamSourceAutoStartup();
        }

        [Tag("SalInterfaceMethod")]
        public bool HeatAlertEnabled
        {
            get
            {
                return heatAlert;
            }
        }

        /// <summary>
        /// This is the only writer of the heat-alert flag, and it stores the value with no state
        /// check.
        /// </summary>
        [Tag("SalInterfaceMethod")]
        public void SetHeatAlertEnabled(bool enabled)
        {
            heatAlert = enabled;
        }

        [Tag("SalInterfaceMethod")]
        public IonSourceState IonSourceState
        {
            get
            {
                // Reports operating temperature whatever the heat-alert flag holds and whether or
                // not HeatIonSource was called.
                return IonSourceState.OperatingTemperature;
            }
        }

        [Tag("SalInterfaceMethod")]
        public void HeatIonSource()
        {
        }

        /// <summary>
        /// Fixed at false, as is IsSourceHeatingRequired below.
        /// </summary>
        [Tag("SalInterfaceMethod")]
        public bool IsAutomaticHeatingAvailable
        {
            get
            {
                return false;
            }
        }

        [Tag("SalInterfaceMethod")]
        public bool IsSourceHeatingRequired
        {
            get { return false; }
        }

        [Tag("SalInterfaceMethod")]
        public IExpectedLifeTimeLeft ExpectedLifeTimeLeft
        {
            // Returns the child built in the constructor, the same instance on each call.
            get { return expectedLifeTimeLeft; }
        }

        public ILensC2Voltage LensC2Voltage
        {
            get { return lensC2Voltage; }
        }

        [Tag("SalInterfaceMethod")]
        public ILensC1Voltage LensC1Voltage
        {
            get { return lensC1Voltage; }
        }

        public IIonBeamSourceAutoStartup AutoStartup
        {
            get { return autoStartup; }
        }
    }



    /// <summary>
    /// Holds the scan area, resolution, colour depth and a dwell-time child for a reduced-area scan
    /// of one beam type. The beam type picks which resolution list the Resolution setter validates
    /// against.
    /// </summary>
    internal abstract class ReducedAreaScanSettingsBase : IReducedAreaScanSettings
    {
        private const string ReducedAreaScanSettingsObjectModelName = "ReducedAreaSettings";
        private const string DwellTimeObjectModelName = "DwellTime";

        readonly DwellTime dwellTime;
        System.Windows.Rect scanArea;
        /// <summary>
        /// Defaults to 1024 by 884. The default itself is not checked against the list; only values
        /// passed to the setter are.
        /// </summary>
        ScanResolution resolution = new ScanResolution(1024, 884);
        private readonly Common.Metadata.BeamType beamtype;
        /// <summary>
        /// Defaults to 8, and the setter rejects every other value.
        /// </summary>
        int colorDepth = 8;

        protected ReducedAreaScanSettingsBase(ISessionInformation sessionInfo, string beamScanningObjectName, Common.Metadata.BeamType beamType)
        {
            beamtype = beamType;
            // The dwell-time child is named after the scanning object; for example, "Scan" gives
            // "Scan.DwellTime".
            string fullObjectName = string.Format("{0}.{1}", beamScanningObjectName, DwellTimeObjectModelName);
            dwellTime = new DwellTime(sessionInfo, fullObjectName);
        }

        /// <summary>
        /// Splits the stored rectangle into its edges. Before any SetScanArea call the field is a
        /// default Rect, so all four edges are zero.
        /// </summary>
        public void GetScanArea(out double left, out double right, out double top, out double bottom)
        {
            left = scanArea.Left;
            right = scanArea.Right;
            top = scanArea.Top;
            bottom = scanArea.Bottom;
        }

        public System.Windows.Rect ScanArea
        {
            get { return this.scanArea; }
        }

        /// <summary>
        /// Stores the rectangle as given, with no range or unit check.
        /// </summary>
        public void SetScanArea(System.Windows.Rect imageRectangleInPercent)
        {
            this.scanArea = imageRectangleInPercent;
        }

        /// <summary>
        /// Sets the size first, then shifts the corner by half a unit on each axis. For example,
        /// location (10, 20) and size (100, 50) give a rectangle at (10.5, 20.5) of size 100 by 50.
        /// </summary>
        public void SetScanArea(System.Windows.Point topLeftLocation, System.Windows.Size size)
        {
            scanArea.Size = size;
            scanArea.X = topLeftLocation.X + 0.5;
            scanArea.Y = topLeftLocation.Y + 0.5;
        }

        public IDwellTime DwellTime
        {
            get { return this.dwellTime; }
        }

        public ScanResolution Resolution
        {
            get { return resolution; }
            set
            {
                // Membership is checked through Resolutions. A lookup failure there surfaces as
                // SALBeamsException, and a value not in the list throws
                // ArgumentOutOfRangeException; in both cases nothing changes.
                if (!this.Resolutions.Contains(value))
                {
                    throw new ArgumentOutOfRangeException("Given resolution is not in the acceptable list of resolutions.");
                }
                // Equal values are ignored, so ScanResolutionChanged fires only on a real change.
                if (!this.resolution.Equals(value))
                {
                    this.resolution = value;
                    this.OnScanResolutionChanged(resolution);
                }
            }
        }

        public int ColorDepth
        {
            get { return colorDepth; }
            set
            {
                if (value != 8)
                {
                    throw new ArgumentOutOfRangeException(string.Format("{0} not a platform supported color depth.", value));
                }
                this.colorDepth = value;
            }
        }

        public event EventHandler<ScanResolutionChangedEventArgs> ScanResolutionChanged;

        protected void OnScanResolutionChanged(ScanResolution newValue)
        {
            // Copies the delegate to a local first, so a handler removed by another thread between
            // the null check and the call cannot lead to invoking null.
            var handler = ScanResolutionChanged;
            if (handler != null)
            {
                handler(this, new ScanResolutionChangedEventArgs(newValue));
            }
        }

        private System.Collections.Generic.IList<ScanResolution> DoGetResolutions()
        {
            // Electron and ion beams read their lists from the configuration singleton on every
            // call. Every other beam type, listed or not, gets a new empty list, so no resolution
            // can be set for it.
            switch (beamtype)
            {
                case Common.Metadata.BeamType.ELECTRON_BEAM:
                    return SimulationData.GetConfiguration().ElectronBeamResolutions;
                case Common.Metadata.BeamType.ION_BEAM:
                    return SimulationData.GetConfiguration().IonBeamResolutions;
                case Common.Metadata.BeamType.GRID_REFERENCE:
                case Common.Metadata.BeamType.PATTERN_SCANNING:
                case Common.Metadata.BeamType.TILT_PLANE_TILT_POINT:
                default:
                    return new System.Collections.Generic.List<ScanResolution>();
            }
        }

        public System.Collections.Generic.IList<ScanResolution> Resolutions
        {
            get
            {
                // Any failure, including one from the configuration singleton, is wrapped in
                // SALBeamsException and passed to the SalInterfaceExceptionPolicy handling policy.
                // The wrapper is then thrown if that call returns, whatever its result.
                try
                {
                    return DoGetResolutions();
                }
                catch (Exception ex)
                {
                    SALBeamsException salException = new SALBeamsException("Cannot get scan resolutions", ex);
                    ExceptionPolicy.HandleException(salException, "SalInterfaceExceptionPolicy");
                    throw salException;
                }
            }
        }
    }

    /// <summary>
    /// Concrete type with no additions; all of its behaviour comes from the base class.
    /// </summary>
    internal class ReducedAreaScanSettings : ReducedAreaScanSettingsBase
    {
        public ReducedAreaScanSettings(ISessionInformation sessionInfo, string beamScanningObjectName, Common.Metadata.BeamType beamType)
            : base(sessionInfo, beamScanningObjectName, beamType)
        {
        }
    }

    /// <summary>
    /// Interlacing parameter paired with a second integer parameter that holds the applied value;
    /// both start at 1 within limits 1 to 8.
    /// </summary>
    internal class OffLineScanInterlacing : ObjectModelParameterInteger, IScanInterlacing
    {
        ObjectModelParameterInteger appliedValueImplementation;

        public OffLineScanInterlacing(ISessionInformation sessionInfo, string objectName, string appliedObjectName)
            : base(sessionInfo, objectName, 1, new Limits<int>(1, 8))
        {
            // The applied value lives in its own object-model parameter, named by
            // appliedObjectName, with the same default and limits as this one.
            appliedValueImplementation = new ObjectModelParameterInteger(sessionInfo, appliedObjectName, 1, new Limits<int>(1, 8));
            // Re-raises each change of the applied parameter as AppliedValueChanged, with this
            // object as sender and the same event args.
            appliedValueImplementation.ActualValueChanged += new EventHandler<EventArgs<int>>(AppliedValueImplementation_ActualValueChanged);
        }

        void AppliedValueImplementation_ActualValueChanged(object sender, EventArgs<int> e)
        {
            if (AppliedValueChanged != null)
            {
                AppliedValueChanged(this, e);
            }
        }

        public int AppliedValue
        {
            // Read from the applied parameter's actual value, not from this object's own value.
            get { return appliedValueImplementation.ActualValue; }
        }

        public bool IsApplied
        {
            // True only when the two values match; for example, actual 4 and applied 2 gives
            // false.
            get { return this.AppliedValue == this.ActualValue; }
        }

        public event EventHandler<EventArgs<int>> AppliedValueChanged;
    }

    internal class OfflineLineIntegration : ObjectModelParameterInteger, ILineIntegration
    {
        /// <summary>
        /// Line-integration parameter that starts at 1 within limits 1 to 255.
        /// </summary>
        public OfflineLineIntegration(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName, 1, new Limits<int>(1, 255))
        {
        }
    }

    internal class BeamCurrent : ObjectModelControlItemFloat<Current>, IBeamCurrent
    {
        /// <summary>
        /// Starts at 4.5e-10 in Current's base unit, with logical limits from 0 to 10. The four
        /// explicit events below pass subscriptions to the base events of the same name.
        /// </summary>
        public BeamCurrent(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName, new Current(0.00000000045), new Rendario.Applications.SAL.Limits<Current>(new Current(0), new Current(10)))
        {
        }

        event EventHandler<EventArgs<Current>> ITargetValue<Current>.TargetValueChanged
        {
            add { base.TargetValueChanged += value; }
            remove { base.TargetValueChanged -= value; }
        }

        event EventHandler<EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }

        event EventHandler<EventArgs<Limits<Current>>> ILogicalLimits<Current>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }

        event EventHandler<EventArgs<Current>> IActualValue<Current>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
