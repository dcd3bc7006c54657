using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

using Rendario.Common;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// This class is the off-line  ion beam class for the SAL interface.
    /// </summary>
    internal class IonBeam : Beam, IIonBeam
    {
        #region Private Members

        /// <summary>
        /// These values are local to the off-line IonBeam class
        /// </summary>
        private const string beamIsOnObjectModelName = "BeamIsOn";

        private const string beamCurrentObjectModelName = "BeamCurrent";

        private const string muiStigmatorObjectModelName = "MUIStigmator";


        /// <summary>
        /// These values are derived from the IIonBeam class on-line and off-line
        /// </summary>
        private readonly IIonBeamSource ionBeamSource;

        private readonly IIonTiltCorrection tiltCorrection;

        private readonly IMuiStigmator muiStigmator;

        private readonly IIonFastMillMode fastMillMode;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor used by off-line ion beam class. 
        /// </summary>
        /// <param name="sessionInfo"></param>
        /// <param name="beamSettings"></param>
        /// <param name="beamObjectModelName"></param>
        public IonBeam(ISessionInformation sessionInfo, IBeamSettings beamSettings, string beamObjectModelName)
            : base(sessionInfo, beamSettings, beamObjectModelName)
        {
            // Create the Ion Beam Source object.
            string ionBeamSourceObjectModelName = string.Join(".", beamObjectModelName, "Source");
            // The source name is the beam name plus ".Source", e.g. "Ion" gives "Ion.Source".
            ionBeamSource = (IIonBeamSource)PolicyInjection.Create<IonBeamSource, IIonBeamSource>(sessionInfo, ionBeamSourceObjectModelName);

            // Create the Ion Beam Tilt Correction object.
            tiltCorrection = (IIonTiltCorrection)PolicyInjection.Create<TiltCorrection, IIonTiltCorrection>(sessionInfo, beamObjectModelName);

            // Construct and initialize the scanning subsystem object.
            string scanningObjModelName = string.Format("{0}.{1}", beamObjectModelName, beamScanningObjectModelName);
            // beamScanningObjectModelName and beamScanning are not declared in this class, so they
            // must come from Beam.
            var scanning = PolicyInjection.Create<BeamScanning, IBeamScanning>(sessionInfo, scanningObjModelName, BeamType.Ion);
            this.beamScanning = (IBeamScanning)scanning;

            // Construct and initialize the ion mui stigmator object.
            string muiStigObjModelName = string.Format("{0}.{1}", beamObjectModelName, muiStigmatorObjectModelName);
            // "X" and "Y" are passed on as the stigmator's two axis names.
            this.muiStigmator = (IMuiStigmator)PolicyInjection.Create<MuiStigmator, IMuiStigmator>(sessionInfo, muiStigObjModelName, "X", "Y");

            // Construct and initialize the ion beam FastMillMode object.
            string fASTMillMode = string.Format("{0}.{1}", beamObjectModelName, "FastMillMode");
            this.fastMillMode = (IIonFastMillMode)PolicyInjection.Create<IonFastMillMode, IIonFastMillMode>(sessionInfo, fASTMillMode);
        }
        #endregion

        #region Public members

        /// <summary>
        /// Gets the beam current enum for the ion beam.
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public override IList<Current> GetBeamCurrents()
        {
            // A voltage of -1 will not match a configured key unless one is -1, so
            // DoGetBeamCurrents falls through to the first configured entry.
            return this.GetBeamCurrents(new Voltage(-1));
        }

        /// <summary>
        /// Gets the ion beam current for a high voltage
        /// </summary>
        /// <param name="highVoltage"></param>
        /// <returns></returns>
        [TagAttribute("SalInterfaceMethod")]
        public override IList<Current> GetBeamCurrents(Voltage highVoltage)
        {
            try
            {
                return this.DoGetBeamCurrents(highVoltage);
            }
            catch (Exception x)
            {
                // The original error is wrapped as the inner exception, handed to the
                // "SalInterfaceExceptionPolicy" policy, and the wrapper is always thrown
                // afterwards, whatever the policy does.
                SALBeamsException ex = new SALBeamsException("Cannot get ion beam currents", x);
                ExceptionPolicy.HandleException(ex, "SalInterfaceExceptionPolicy");

                throw ex;
            }
        }

        /// <summary>
        /// Gets the expected ion beam current for the given voltage, spot, and aperture diameter.
        /// </summary>
        /// <param name="highVoltage"></param>
        /// <param name="spot"></param>
        /// <param name="apertureDiameter"></param>
        /// <returns></returns>
        [TagAttribute("SalInterfaceMethod")]
        public override Current GetExpectedBeamCurrent(Voltage highVoltage, double spot, Length apertureDiameter)
        {
            // The spot argument is dropped, and the overload called returns a fixed current
            // anyway.
            return this.GetExpectedBeamCurrent(apertureDiameter, highVoltage);
        }

        /// <summary>
        /// Gets the ion beam mui stigmator control.
        /// </summary>
        public override IMuiStigmator MuiStigmator
        {
            get { return muiStigmator; }
        }

        /// <summary>
        /// Gets a reference to the Ion Beam Source object.
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public override IBeamSource Source
        {
            get { return ionBeamSource; }
        }

        /// <summary>
        /// Get the ion beam voltage controls
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public override IList<Voltage> PredefinedVoltages
        {
            get
            {
                // Keys are copied into an array sized from Count, so the list follows the
                // dictionary's key order and holds one voltage per configured entry.
                double[] voltageArray = new double[OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents.Keys.Count];

                OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents.Keys.CopyTo(voltageArray, 0);
                IList<Voltage> voltageList = (from voltage in voltageArray
                                              select new Voltage(voltage)).ToList();

                return voltageList;

            }
        }
        #endregion

        #region IIonBeam Members

        /// <summary>
        /// Get the ion beam aperture current
        /// </summary>
        /// <param name="apertureDiameter"></param>
        /// <returns></returns>
        public override Current GetExpectedBeamCurrent(Length apertureDiameter)
        {
            // 0.000010 A is 10 microamperes, returned whatever diameter is given.
            return new Current(0.000010); // current value in ampere
        }

        /// <summary>
        /// Gets the expected beam current
        /// </summary>
        /// <param name="apertureDiameter"></param>
        /// <param name="highVoltage"></param>
        /// <returns></returns>
        public Current GetExpectedBeamCurrent(Length apertureDiameter, Voltage highVoltage)
        {
            return new Current(0.000010); // current value in ampere
        }

        /// <summary>
        /// Gets the expected beam current by aperture index
        /// </summary>
        /// <param name="apertureIndex"></param>
        /// <returns></returns>
        public override Current GetExpectedBeamCurrentByIndex(int apertureIndex)
        {
            // Get ion source high voltage value
            Voltage hv = HighVoltage.TargetValue;
            // And search the corresponding ion beam current value
            if (OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents.ContainsKey(hv))
            {
                // The lookup uses the Voltage target value as the key; it finds a match only if
                // the key comparison treats it as equal to a stored entry.
                List<Double> beamCurrents = OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents[hv];

                // If the current index isn't out of bounds, get it
                if (apertureIndex < beamCurrents.Count)
                {
                    return new Current(beamCurrents[apertureIndex]);
                }

            }

            // Used when the high voltage has no entry or the index is too high: 10 microamperes.
            return new Current(0.000010); // current value in ampere
        }

        /// <summary>
        /// Gets the expected beam diameter.
        /// </summary>
        /// <param name="voltage"></param>
        /// <param name="spot"></param>
        /// <param name="apertureDiameter"></param>
        /// <returns></returns>
        public override Length GetExpectedBeamDiameter(Voltage voltage, double spot, Length apertureDiameter)
        {
            // Fixed at 0.000010 whatever voltage, spot or aperture is given.
            return new Length(0.000010);
        }

        /// <summary>
        /// Gets all available beam currents for a high voltage
        /// </summary>
        /// <param name="highVoltage"></param>
        /// <returns></returns>
        private IList<Current> DoGetBeamCurrents(Voltage highVoltage)
        {
            // The first beam current corresponding to the High voltage target value. 
            if (OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents.ContainsKey(highVoltage))
            {
                // An exact match returns that voltage's currents in their stored order.
                List<Double> beamCurrents = OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents[highVoltage];
                IList<Current> currents = (from current in beamCurrents
                                           select new Current(current)).ToList();
                return currents;
            }
            else if (OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents.Count > 0)
            {
                // With no match, the loop returns on its first pass, so the currents of the first
                // key in enumeration order are given.
                foreach (Double highVolage in OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents.Keys)
                {
                    List<Double> beamCurrents = OffLineSalConfigurationSingleton.GetConfiguration().IonBeamCurrents[highVolage];
                    IList<Current> currents = (from current in beamCurrents
                                               select new Current(current)).ToList();
                    return currents;
                }

            }
            else   // Return empty list 
            {
                // An empty configuration gives an empty list, never null.
                return new List<Current>();
            }

            return new List<Current>();
        }

        /// <summary>
        /// Gets the ion beam fast mill mode control interface.
        /// </summary>
        public IIonFastMillMode FastMillMode
        {
            get { return fastMillMode; }
        }

        public IIonTiltCorrection TiltCorrection
        {
            get
            {
                return this.tiltCorrection;
            }
        }

        #endregion
    }
}
