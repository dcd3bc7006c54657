/*
 * Float Angle parameter exposed as IHalfOpeningAngle; besides the pass-through constructor it only
 * forwards IActualValue<Angle>.ActualValueChanged add and remove to the base class event, so both
 * subscription routes share one event.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class HalfOpeningAngle : ObjectModelParameterFloat<Angle>, IHalfOpeningAngle
	{
		#region constructors
		public HalfOpeningAngle(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {

        }
		#endregion
		
		#region IActualValue<Angle> members
		
		event EventHandler<Rendario.EventArgs<Angle>> IActualValue<Angle>.ActualValueChanged
		{
			add { base.ActualValueChanged += value; }
			remove { base.ActualValueChanged -= value; }
		}
		#endregion
		
	}
}
