/*
 * Angle-typed object-model parameter exposed through ITiltCorrectionPreTilt. Besides forwarding
 * actual-value and limit-change events to the base class, it implements the LogicalLimits property
 * explicitly by returning the base value, so interface readers see exactly what the base class
 * holds.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Beams
{    
    internal class TiltCorrectionPreTilt : ObjectModelParameterFloat<Angle>, ITiltCorrectionPreTilt
    {
        public TiltCorrectionPreTilt(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName )
        {
            
        }

        #region IActualValue<Angle> Members


        /// <summary>
        /// Handlers attached through IActualValue&lt;Angle&gt; are added to and removed from the
        /// base ActualValueChanged event.
        /// </summary>
        event EventHandler<Rendario.EventArgs<Angle>> Applications.SAL.IActualValue<Angle>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }

        #endregion

        #region ILogicalLimits<Angle> Members

        Limits<Angle> Applications.SAL.ILogicalLimits<Angle>.LogicalLimits
        {
            get { return base.LogicalLimits; }
        }

        event EventHandler<Rendario.EventArgs<Limits<Angle>>> Applications.SAL.ILogicalLimits<Angle>.LogicalLimitsChanged
        {
            add { base.LogicalLimitsChanged += value; }
            remove { base.LogicalLimitsChanged -= value; }
        }

        #endregion
    }
}
