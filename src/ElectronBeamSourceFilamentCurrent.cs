using Rendario.Applications.SAL.Infrastructure;
using Common = Rendario.Common.Quantities;

//-----------------------------------------------------------------------------------------------------------------------

namespace Rendario.Applications.SAL.Beams
{
    //-----------------------------------------------------------------------------------------------------------------------

    internal class ElectronBeamSourceFilamentCurrent : ObjectModelParameterFloat<Common.Current>, IElectronBeamSourceFilamentCurrent
    {
        /// <summary>
        /// A read-only current. The alias "Common" here means the quantities namespace, not
        /// Rendario.Common.
        /// </summary>
        public ElectronBeamSourceFilamentCurrent(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        /// <summary>
        /// Subscribing through the interface attaches the handler to the base event, so both routes
        /// share one list.
        /// </summary>
        event System.EventHandler<Rendario.EventArgs<Common.Current>> IActualValue<Common.Current>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
