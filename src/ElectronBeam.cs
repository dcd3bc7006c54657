/*
 * Offline electron beam. The constructor builds tilt correction, lens mode, source, both
 * stigmators and scanning through policy injection, under object-model names formed from the
 * beam's own name. Deceleration, rotation, cross-over zoom and protection objects are instead
 * field-initialized with a null session and fixed names. Beam currents and predefined voltages
 * come from the configuration singleton's ElectronBeamCurrents map, which is keyed by high voltage
 * and holds one current list indexed by aperture. Expected-current and diameter queries return a
 * fixed 1e-5, except the aperture-index lookup. IsAvailable reflects the configuration's beam
 * deceleration flag.
 */
using System;
using System.Linq;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Metadata;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Rendario.Applications.SAL;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


namespace Rendario.Applications.SAL.Beams
{
    #region Usings
    #endregion

    internal class ElectronBeam : Beam, IElectronBeam
    {
        private const string beamIsOnObjectModelName = "BeamIsOn";
        private const string lensModeControlObjectModelName = "LensMode";
        private const string autoScanRotationName = "AutoRotation";
        private const string crossOverZoomName = "CrossOverZoom";
        private const string sourceTiltName = "SourceTilt";
        private const string sourceShiftName = "SourceShift";
        private const string landingEnergyName = "BeamDeceleration.LandingEnergy";
        private const string stageBiasName = "BeamDeceleration.StageBias";
        private const string beamDecelerationModeName = "BeamDeceleration.ModeOn";
        private const string beamCurrentObjectModelName = "BeamCurrent";
        private const string muiStigmatorObjectModelName = "MUIStigmator";
        private const string aTubeOvercurrentProtectionIsActivatedObjectModelName = "ATubeOvercurrentProtectionIsActivated";

        private const double spotTolerance = 0.001;
        private const double spotStep = 1.0;

        #region Constructors & destructor
        public ElectronBeam(ISessionInformation sessionInfo, IBeamSettings beamSettings, string beamObjectModelName)
          : base(sessionInfo, beamSettings, beamObjectModelName)
        {
            // Tilt correction and the current interface receive the beam's own name. The later
            // sub-objects get a dotted suffix, for example
            // "Instrument.Beams.ElectronBeam.LensMode".
            this.tiltCorrection = PolicyInjection.Create<TiltCorrection, ITiltCorrection>(sessionInfo, beamObjectModelName);
            this.beamCurrentByCurrentInterface = new BeamCurrentByCurrentInterface(sessionInfo, beamObjectModelName);
            // The type-qualified name reads the constant, since the local being declared on this
            // line has the same name and would otherwise hide it.
            string lensModeControlObjectModelName = string.Format("{0}.{1}", beamObjectModelName, ElectronBeam.lensModeControlObjectModelName);
            this.lensModeControl = PolicyInjection.Create<ElectronBeamLensModeControl, IElectronBeamLensModeControl>(sessionInfo, lensModeControlObjectModelName);

            // Joining with a single dot gives the same "<beam>.Source" form that string.Format
            // produces elsewhere in this constructor.
            var electronBeamSourceFullname = string.Join(".", new List<string>() { beamObjectModelName, "Source" }.ToArray());
            this.electronBeamSource = PolicyInjection.Create<ElectronBeamSource, IElectronBeamSource>(sessionInfo, electronBeamSourceFullname);

            // The name is qualified for the same reason as the lens mode name: the local declared
            // here shares it.
            string stigmatorObjectModelName = string.Format("{0}.{1}", beamObjectModelName, Rendario.Applications.SAL.Beams.ElectronBeam.stigmatorObjectModelName);
            this.stigmator = PolicyInjection.Create<ElectronBeamStigmator, IElectronBeamStigmator>(sessionInfo, stigmatorObjectModelName, "X", "Y");

            string muiStigmatorObjectModelName = string.Format("{0}.{1}", beamObjectModelName, Rendario.Applications.SAL.Beams.ElectronBeam.muiStigmatorObjectModelName);
            this.muiStigmator = PolicyInjection.Create<MuiStigmator, IMuiStigmator>(sessionInfo, muiStigmatorObjectModelName, "X", "Y");

            var fullname = string.Format("{0}.{1}", beamObjectModelName, beamScanningObjectModelName);
            this.beamScanning = PolicyInjection.Create<BeamScanning, IBeamScanning>(sessionInfo, fullname,BeamType.ElectronBeam);
            // Deceleration starts disabled on every new instance. The field initializer has
            // already created this object, because field initializers run before any constructor
            // body.
            this.BeamDecelerationEnabled.TargetValue = false;
        }
        #endregion Constructors & destructor

        #region Method Inquiry
        [TagAttribute("SalInterfaceMethod")]
        public override IList<Current> GetBeamCurrents()
        {
            // Passes -1 V as the key. Unless -1 is a configured voltage, DoGetBeamCurrents falls
            // back to the first entry in the map.
            return this.GetBeamCurrents(new Voltage(-1.0));
        }

        [TagAttribute("SalInterfaceMethod")]
        public override IList<Current> GetBeamCurrents(Voltage highVoltage)
        {
            // Any failure is wrapped in a SALBeamsException and passed to the
            // "SalInterfaceExceptionPolicy" handling policy. The wrapper is then thrown whatever
            // HandleException returns.
            SALBeamsException salException;
            try
            {
                return this.DoGetBeamCurrents(highVoltage);
            }
            catch (Exception e)
            {
                salException = new SALBeamsException("Cannot get electron beam currents", e);
                ExceptionPolicy.HandleException(salException, "SalInterfaceExceptionPolicy");
                throw salException;
            }
        }
        #endregion

        #region IElectronBeam Members
        /// <summary>
        /// The mode control reads the configured electron beam modes when it is constructed, which
        /// happens here at field initialization.
        /// </summary>
        private readonly IBeamModeControl beamModeControl = new ElectronBeamModeControlOffline();
        private readonly IUCModeControl uCModeControl = new UCModeControlOffline();


        #endregion

        public override IMuiStigmator MuiStigmator
        {
            get
            {
                return this.muiStigmator;
            }
        }

        public override IBeamSource Source
        {
            get
            {
                return this.electronBeamSource;
            }
        }


        public override IList<Voltage> PredefinedVoltages
        {
            get
            {

                // Copying Keys into an array takes a snapshot. The voltages keep the map's key
                // order, so keys 5000 and 30000 give Voltage(5000) and Voltage(30000).
                var keys = new double[OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents.Keys.Count];
                OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents.Keys.CopyTo(keys, 0);
                return new List<Voltage>(from voltage in keys select new Voltage(voltage));
            }
        }

        private readonly ITiltCorrection tiltCorrection;

        public ITiltCorrection TiltCorrection
        {
            get
            {
                return this.tiltCorrection;
            }
        }

        private readonly IElectronBeamLensModeControl lensModeControl;

        public IElectronBeamLensModeControl LensModeControl
        {
            get
            {
                return this.lensModeControl;
            }
        }

        private IBeamDecelerationEnabled beamDecelerationEnabled = new BeamDecelerationEnabled(null, "BeamDecelerationEnabled");
        private ILandingEnergy landingEnergy = new LandingEnergy(null, "LandingEnergy");
        private IStageBias stageBias = new StageBias(null, "StageBias");


        /// <summary>
        /// Returns a fixed 1e-5 regardless of its arguments, as do the next two overloads.
        /// </summary>
        public override Current GetExpectedBeamCurrent(Length apertureDiameter)
        {
            return new Current(0.00001);
        }

        public override Current GetExpectedBeamCurrent(Voltage highVoltage, double spot, Length apertureDiameter)
        {
            return new Current(0.00001);
        }

        public override Length GetExpectedBeamDiameter(Voltage voltage, double spot, Length apertureDiameter)
        {
            return new Length(0.00001);
        }

        private readonly BeamCurrentByCurrentInterface beamCurrentByCurrentInterface;

        private readonly IElectronBeamSource electronBeamSource;

        private readonly IMuiStigmator muiStigmator;


        public override Current GetExpectedBeamCurrentByIndex(int apertureIndex)
        {
            // The target (set) high voltage is used as the key, not a measured value. The key must
            // match exactly for the lookup to succeed.
            var currentHighTension = HighVoltage.TargetValue;
            if (OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents.ContainsKey(currentHighTension))
            {
                var currents = OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents[currentHighTension];
                // The index must not be negative. An index at or beyond Count falls back to 1e-5.
                // For example, if 30000 V maps to [1e-9, 5e-9], index 1 gives 5e-9 A and index 2
                // gives 1e-5.
                if (apertureIndex < currents.Count)
                {
                    return new Current(currents[apertureIndex]);
                }
            }
            return new Current(0.00001);

        }

        private IList<Current> DoGetBeamCurrents(Voltage highVoltage)
        {
            // in offline class there is no need to refresh because pictures are not changed
            if (OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents.ContainsKey(highVoltage))
            {
                var currents = OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents[highVoltage];
                // Each stored double becomes a Current in a new list on every call, so changes the
                // caller makes to the list do not reach the configuration's lists.
                return new List<Current>(from current in currents select new Current(current));
            }
            else
            {
                // If the voltage is not a key, the foreach returns on its first pass, so the
                // currents of the first key in enumeration order are used. An empty map gives an
                // empty list.
                if (OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents.Count > 0)
                {

                    foreach (var keyValue in OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents.Keys)
                    {
                        var test = keyValue;
                        var currents = OffLineSalConfigurationSingleton.GetConfiguration().ElectronBeamCurrents[test];
                        return new List<Current>(from current in currents select new Current(current));
                    }
                }
                return new List<Current>();
            }
        }

        #region Generic implementation of IBeamDecelerationPerformance
        public IBeamDecelerationEnabled BeamDecelerationEnabled
        {
            get
            {
                return this.beamDecelerationEnabled;
            }
        }

        public ILandingEnergy LandingEnergy
        {
            get
            {
                return this.landingEnergy;
            }
        }

        public IStageBias StageBias
        {
            get
            {
                return this.stageBias;
            }
        }
        #endregion


        #region IIsAvailable Members

        public bool IsAvailable
        {
            get
            {
                // Availability of the deceleration feature comes from configuration, not from the
                // current BeamDecelerationEnabled value.
                return OffLineSalConfigurationSingleton.GetConfiguration().HasElectronBeamDeceleration;
            }
        }

        #endregion

        /// <summary>
        /// Like the deceleration objects and the ones below, this is built with a null session and
        /// a fixed name that is not prefixed with the beam's object-model name.
        /// </summary>
        private IAutoScanRotation autoScanRotation = new AutoScanRotation(null, "AutoScanRotation");

        public IAutoScanRotation AutoScanRotation
        {
            get
            {
                return this.autoScanRotation;
            }
        }

        private IElectronBeamCrossOverZoom crossOverZoom = new ElectronBeamCrossOverZoom(null, "CrossOverZoom");

        public IElectronBeamCrossOverZoom CrossOverZoom
        {
            get
            {
                return this.crossOverZoom;
            }
        }

        public IBeamModeControl BeamModeControl
        {
            get
            {
                return this.beamModeControl;
            }
        }

        public IUCModeControl UCModeControl
        {
            get
            {
                return this.uCModeControl;
            }
        }

        private readonly IATubeOvercurrentProtectionIsActivated aTubeOvercurrentProtectionIsActivated = new ATubeOvercurrentProtectionIsActivated(null, "ATubeOvercurrentProtectionIsActivated");
        public IATubeOvercurrentProtectionIsActivated ATubeOvercurrentProtectionIsActivated
        {
            get
            {
                return this.aTubeOvercurrentProtectionIsActivated;
            }
        }

    }


}
