/*
 * Exposes the filament current of the electron beam source as a current parameter, bound to an
 * object-model name within a session. The class adds no state of its own. Its explicit
 * IActualValue event passes add and remove straight to the base ActualValueChanged, so subscribing
 * through the interface is the same as subscribing on the base object.
 */
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

//-----------------------------------------------------------------------------------------------------------------------

namespace Rendario.Applications.SAL.Beams
{
    //-----------------------------------------------------------------------------------------------------------------------

    internal class ElectronBeamSourceFilamentCurrent : ObjectModelParameterFloat<Current>, IElectronBeamSourceFilamentCurrent
    {
        /// <summary>
        /// A read-only current.
        /// </summary>
        public ElectronBeamSourceFilamentCurrent(ISessionInformation sessionInfo, string objectName)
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
