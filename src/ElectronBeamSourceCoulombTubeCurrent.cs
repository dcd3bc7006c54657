/*
 * Exposes the Coulomb tube current of the electron beam source as a current parameter bound to an
 * object name. The explicit IActualValue event forwards subscriptions to the base
 * ActualValueChanged.
 */
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{

    internal class ElectronBeamSourceCoulombTubeCurrent : ObjectModelParameterFloat<Current>, IElectronBeamSourceCoulombTubeCurrent
    {
        public ElectronBeamSourceCoulombTubeCurrent(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        event System.EventHandler<Rendario.EventArgs<Current>> IActualValue<Current>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
