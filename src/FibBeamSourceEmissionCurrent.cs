/*
 * Float Current parameter that implements the same IBeamSourceEmissionCurrent interface as
 * BeamSourceEmissionCurrent, so callers can hold either one through that interface. It adds only a
 * pass-through constructor and forwards IActualValue<Current>.ActualValueChanged to the base
 * event.
 */
using System;
using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{
    internal class FibBeamSourceEmissionCurrent : ObjectModelParameterFloat<Current>, IBeamSourceEmissionCurrent
    {
        #region constructors
        public FibBeamSourceEmissionCurrent(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {

        }
        #endregion
        #region IActualValue<Current> members
        event EventHandler<Rendario.EventArgs<Current>> IActualValue<Current>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
        #endregion
    }
}
