/*
 * Pair control item holding a two-dimensional Length shift, exposed as IBeamShift. The constructor
 * gives the base class a default and limits, and the explicit events forward target value,
 * controllability and logical limit subscriptions to the matching base events.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class BeamShift : ObjectModelControlItemFloatPair<Length>, IBeamShift
	{
		#region constructors
		/// <summary>
		/// Passes a default point of (0, 0) and limits whose lower corner is (-1, -1) and upper
		/// corner (1, 1), each Length built from a plain double, so both axes share the same range.
		/// </summary>
		public BeamShift(ISessionInformation sessionInfo, string objectName) : 
			base(sessionInfo, objectName,  new Point<Length>(new Length(0.0), new Length(0.0)), new Limits<Point<Length>>(new Point<Length>(new Length(-1.0), new Length(-1.0)), new Point<Length>(new Length(1.0), new Length(1.0))))
        {

        }
		#endregion
		
		#region ITargetValue<Point<Length>> members
		event EventHandler<Rendario.EventArgs<Point<Length>>> ITargetValue<Point<Length>>.TargetValueChanged
		{
			add { base.TargetValueChanged += value; }
			remove { base.TargetValueChanged -= value; }
		}

        #endregion

        #region IControllable members
        event EventHandler<Rendario.EventArgs<bool>> IControllable.ControllableChanged
        {
            add { base.ControllableChanged += value; }
            remove { base.ControllableChanged -= value; }
        }
        #endregion

        #region ILogicalLimits<Point<Length>> Members

        event EventHandler<Rendario.EventArgs<Limits<Point<Length>>>> ILogicalLimits<Point<Length>>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
        #endregion
    }
}
