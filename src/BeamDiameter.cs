/*
 * Float parameter of type Length exposed as IBeamDiameter; its only member besides the constructor
 * forwards IActualValue<Length>.ActualValueChanged subscriptions to the base class event, so both
 * routes reach one event.
 */
using System;

using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class BeamDiameter : ObjectModelParameterFloat<Length>, IBeamDiameter
	{
		#region constructors
		public BeamDiameter(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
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
