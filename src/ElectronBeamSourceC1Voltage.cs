/*
 * Exposes the electron beam source C1 voltage as a read-back voltage parameter, bound to an
 * object-model name within a session. The explicit IActualValue event passes add and remove
 * straight to the base ActualValueChanged, so subscribing through the interface is the same as
 * subscribing on the base object.
 */
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

//-----------------------------------------------------------------------------------------------------------------------

namespace Rendario.Applications.SAL.Beams
{
    //-----------------------------------------------------------------------------------------------------------------------

    internal class ElectronBeamSourceC1Voltage : ObjectModelParameterFloat<Voltage>, IElectronBeamSourceC1Voltage
    {
        public ElectronBeamSourceC1Voltage(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        event System.EventHandler<Rendario.EventArgs<Voltage>> IActualValue<Voltage>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
