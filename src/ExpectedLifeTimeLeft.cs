/*
 * Integer parameter typed as Time and exposed as IExpectedLifeTimeLeft; besides the pass-through
 * constructor it only routes IActualValue<Time>.ActualValueChanged subscriptions onto the base
 * class event, so both routes share one event.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;
namespace Rendario.Applications.SAL.Beams
{
	internal class ExpectedLifeTimeLeft : ObjectModelParameterInteger<Time>, IExpectedLifeTimeLeft
	{
		#region constructors
		public ExpectedLifeTimeLeft(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {

        }
		#endregion
		
		#region IActualValue<Time> members
		
		event EventHandler<Rendario.EventArgs<Time>> IActualValue<Time>.ActualValueChanged
		{
			add { base.ActualValueChanged += value; }
			remove { base.ActualValueChanged -= value; }
		}
		#endregion
		
	}
}
