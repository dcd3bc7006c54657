/*
 * Float Length control item exposed as IHorizontalFieldWidth, whose controllability is fixed when
 * it is built: a name containing "InfraredBeam" gives a non-controllable item, and any other name
 * gives a controllable one. IsControllable is overridden to return that stored flag, and the
 * explicit events forward subscriptions to the matching base events.
 */
using System;
using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class HorizontalFieldWidth : ObjectModelControlItemFloat<Length>, IHorizontalFieldWidth
	{
		#region constructors
		/// <summary>
		/// Default of 1e-5, with limits from 1e-12 to 1e-3, all given as raw Length values.
		/// </summary>
		public HorizontalFieldWidth(ISessionInformation sessionInfo, string objectModelObjectName) : base(sessionInfo, objectModelObjectName,   new Length(0.00001), 
                                                                            new Limits<Length>(new Length(0.000000000001), new Length(0.001)))
		{
            // String.Contains is ordinal and case-sensitive, so a lowercase "infraredbeam" still
            // yields a controllable item; a null name throws here.
            if (objectModelObjectName.Contains("InfraredBeam"))
            {
                isControllable = false;
            }
            else 
            {
                isControllable = true;
            }
		}
		#endregion

        #region construction
        /// <summary>
        /// The constructor body runs after this initializer and sets the field again, so the stored
        /// value is always decided by the object name.
        /// </summary>
        bool isControllable = true;

        /// <summary>
        /// Returns only the stored flag, so controllability cannot change after construction
        /// through this property.
        /// </summary>
        public override bool IsControllable
        {
            get
            {
                return isControllable;
            }
        }
        #endregion
		
		#region ITargetValue<Length> members
		event EventHandler<Rendario.EventArgs<Length>> ITargetValue<Length>.TargetValueChanged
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

        #region ILogicalLimits<Length> members
        event EventHandler<Rendario.EventArgs<Limits<Length>>> ILogicalLimits<Length>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }
        #endregion

        event EventHandler<Rendario.EventArgs<Length>> IActualValue<Length>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }
    }
}
