/*
 * Float Length parameter exposed as IEucentricWorkingDistance; besides the pass-through
 * constructor it only forwards IActualValue<Length>.ActualValueChanged subscriptions to the base
 * class event, so a handler added through the interface lands on the base event.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    internal class EucentricWorkingDistance : ObjectModelParameterFloat<Length>, IEucentricWorkingDistance
	{
		#region constructors
        public EucentricWorkingDistance(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {

        }
		#endregion
		
        #region IActualValue<Length> members

        event EventHandler<Rendario.EventArgs<Length>> IActualValue<Length>.ActualValueChanged
		{
			add { base.ActualValueChanged += value; }
			remove { base.ActualValueChanged -= value; }
		}
		#endregion
	}
}
