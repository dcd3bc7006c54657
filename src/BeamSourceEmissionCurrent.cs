/*
 * Float parameter of type Current exposed as IBeamSourceEmissionCurrent. Apart from the
 * constructor it only forwards IActualValue<Current>.ActualValueChanged subscriptions to the base
 * class event, so interface and class handlers share one event.
 */
using System;
using Rendario.Common;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{
	internal class BeamSourceEmissionCurrent : ObjectModelParameterFloat<Current>, IBeamSourceEmissionCurrent
	{
		#region constructors
		public BeamSourceEmissionCurrent(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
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
