using Rendario.Common.Metadata.Interfaces;

using Rendario.Applications.SAL.Infrastructure;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL.Beams
{
    /// <summary>
    /// This class is the off-line implementation of the electron beam source interface
    /// </summary>
    internal class ElectronBeamSource : BeamSource, IElectronBeamSource
    {
        #region Constructor

        /// <summary>
        /// Constructor to instantiate the off-line electron source class.
        /// </summary>
        /// <param name="sessionInfo"></param>
        /// <param name="elctronBeamObjectModelName"></param>
        public ElectronBeamSource(ISessionInformation sessionInfo, string elctronBeamObjectModelName)
            :
            base(sessionInfo, elctronBeamObjectModelName)
        {
        }
        #endregion

        #region IElectronBeamSource Members

        /// <summary>
        /// These values are derived from the ElectronBeamSource class
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public double GetC1Voltage()
        {
            // Every Get method in this region returns 0.0 whatever the state, and none of them
            // carries a unit.
            return 0.0;
        }

        /// <summary>
        /// Returns a fixed 0.0.
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public double GetCoulombTubeCurrent()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetCoulombVoltage()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetFilamentCurrent()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetFilamentVoltage()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetHVCurrent()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetTemperature()
        {
            return 0.0;
        }

        /// <summary>
        /// Returns 0.0 regardless of the single values above.
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public double GetTotalHVCurrent()
        {
            return 0.0;
        }
        #endregion IElectronBeamSource Members

        #region Properties

        /// <summary>
        /// Get the electron beam source C1 voltage
        /// </summary>
        public IElectronBeamSourceC1Voltage C1Voltage
        { get { return new ElectronBeamSourceC1Voltage(null, string.Empty); } }

        /// <summary>
        /// Get the electron beam source coulomb tube current
        /// </summary>
        public IElectronBeamSourceCoulombTubeCurrent CoulombTubeCurrent
        { get { return new ElectronBeamSourceCoulombTubeCurrent(null, string.Empty); } }

        /// <summary>
        /// Get the electron beam source coulomb tube voltage
        /// </summary>
        public IElectronBeamSourceCoulombVoltage CoulombVoltage
        { get { return new ElectronBeamSourceCoulombVoltage(null, string.Empty); } }

        /// <summary>
        /// Get the electron beam source filament current
        /// </summary>
        public IElectronBeamSourceFilamentCurrent FilamentCurrent
        { get { return new ElectronBeamSourceFilamentCurrent(null, string.Empty); } }

        /// <summary>
        /// Get the electron beam source filament voltage
        /// </summary>
        public IElectronBeamSourceFilamentVoltage FilamentVoltage
        { get { return new ElectronBeamSourceFilamentVoltage(null, string.Empty); } }

        /// <summary>
        /// Get the electron beam High Voltage current
        /// </summary>
        public IElectronBeamSourceHvCurrent HVCurrent
        { get { return new ElectronBeamSourceHvCurrent(null, string.Empty); } }

        /// <summary>
        /// Get the electron beamtemperature
        /// </summary>
        public IElectronBeamSourceTemperature Temperature
        { get { return new ElectronBeamSourceTemperature(null, string.Empty); } }

        /// <summary>
        /// Get the electron beam total HV Current
        /// </summary>
        public IElectronBeamSourceTotalHVCurrent TotalHVCurrent
        { get { return new ElectronBeamSourceTotalHVCurrent(null, string.Empty); } }

        #endregion

    }
}
