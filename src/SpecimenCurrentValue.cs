/*
 * Current-typed object-model control item exposed as the public ISpecimenCurrentValue, whose
 * actual value is overridden to a constant.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using System.Diagnostics;

namespace Rendario.Applications.SAL.Beams
{
    public class SpecimenCurrentValue : ObjectModelControlItemFloat<Current>, SpecimenCurrent.ISpecimenCurrentValue
    {
        public SpecimenCurrentValue(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName)
        {
        }

        /// <summary>
        /// Every read writes a deprecation line to the debug output and returns a zero Current,
        /// whatever the base class holds. The base ActualValueChanged event is still forwarded
        /// below.
        /// </summary>
        public override Current ActualValue
        {
            get
            {
                Debug.WriteLine("SAL SpecimenCurrent_Value is deprecated");
                return new Current(0);
            }
        }

        #region IActualValue<Current> Members

        event EventHandler<Rendario.EventArgs<Current>> Applications.SAL.IActualValue<Current>.ActualValueChanged
        {
            add { base.ActualValueChanged += value; }
            remove { base.ActualValueChanged -= value; }
        }

        #endregion
    }
}
