using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
namespace Rendario.Applications.SAL.Beams
{
    #region Usings
    #endregion

    /// <summary>
    /// Not supported in this revision.
    /// </summary>
    /// <remarks>
    /// Note that this object is not singleton and thus not persistent.
    /// </remarks>
    internal abstract class BeamSource : IBeamSource
    {

        #region Constructors & destructor
        /// <summary>
        /// Both arguments are ignored and no state depends on them. Derived classes must still pass
        /// them, because this is the only constructor.
        /// </summary>
        protected BeamSource(ISessionInformation sessionInfo, string beamSourceObjectModelName)
        {
        }
        #endregion Constructors & destructor

        #region IBeamSource Members


        /// <summary>
        /// Returns 0.0 whatever the hardware state. The extractor and suppressor getters below
        /// behave the same way.
        /// </summary>
        [TagAttribute("SalInterfaceMethod")]
        public double GetEmissionCurrent()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetExtractorVoltage()
        {
            return 0.0;
        }

        [TagAttribute("SalInterfaceMethod")]
        public double GetSuppressorVoltage()
        {
            return 0.0;
        }

        public IBeamSourceEmissionCurrent EmissionCurrent
        {
            get
            {
                return this.emissionCurrent;
            }
        }

        public IBeamSourceExtractorVoltage ExtractorVoltage
        {
            get
            {
                return this.extractorVoltage;
            }
        }

        public IBeamSourceSuppressorVoltage SuppressorVoltage
        {
            get
            {
                return this.suppressorVoltage;
            }
        }
        #endregion

        /// <summary>
        /// These are created once per instance, before the constructor body runs. Each property
        /// above returns the same instance on every call.
        /// </summary>
        private IBeamSourceEmissionCurrent emissionCurrent = new BeamSourceEmissionCurrent(null, string.Empty);
        private IBeamSourceExtractorVoltage extractorVoltage = new BeamSourceExtractorVoltage(null, string.Empty);
        private IBeamSourceSuppressorVoltage suppressorVoltage = new BeamSourceSuppressorVoltage(null, string.Empty);
    }
}
