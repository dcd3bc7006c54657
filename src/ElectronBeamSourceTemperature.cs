/*
 * Exposes the electron beam source temperature as a temperature parameter bound to an object name.
 * The explicit IActualValue event forwards subscriptions to the base ActualValueChanged event.
 */
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{

    internal class ElectronBeamSourceTemperature : ObjectModelParameterFloat<Temperature>, IElectronBeamSourceTemperature
    {
        public ElectronBeamSourceTemperature(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        event System.EventHandler<Rendario.EventArgs<Temperature>> IActualValue<Temperature>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
