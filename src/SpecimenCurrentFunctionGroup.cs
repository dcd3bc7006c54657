/*
 * Specimen-current function group. The constructor creates four sub-objects named under
 * "Instrument.SpecimenCurrent": the external measurement switch, the high current range switch,
 * the value and the validity flag. Each receives the session and is exposed through a property
 * whose setter is private.
 */
using System;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
    public class SpecimenCurrentFunctionGroup : FunctionGroup, ISpecimenCurrent
    {
        #region variables

        /// <summary>
        /// Each sub-object name joins this prefix and a suffix with a dot, for example
        /// "Instrument.SpecimenCurrent.Value".
        /// </summary>
        private const string specimenCurrentObjectModelName = "Instrument.SpecimenCurrent";
        private const string valueObjectModelName = "Value";
        private const string externalMeasurementIsOnObjectModelName = "ExternalMeasurementIsOn";
        private const string highCurretRangeIsOnObjectModelName = "HighCurrentRangeIsOn";
        private const string IsValidOnObjectModelName = "IsValid";

        #endregion

        #region Contructor/Initialize/CreateFunctions

        #region Construction (EEP1)

        public SpecimenCurrentFunctionGroup(ISALConfiguration configuration, ISessionInformation sessionInfo)
            : base(configuration, sessionInfo)
        {
            string externalMeasurementObjmodName = String.Format("{0}.{1}", specimenCurrentObjectModelName, externalMeasurementIsOnObjectModelName);
            this.ExternalMeasurementIsOn = new ExternalMeasurementIsOn(sessionInfo, externalMeasurementObjmodName);
            string highCurrentObjmodName = String.Format("{0}.{1}", specimenCurrentObjectModelName, highCurretRangeIsOnObjectModelName);
            this.HighCurrentRangeIsOn = new HighCurrentRangeIsOn(sessionInfo, highCurrentObjmodName);

            String objectModelName = String.Format("{0}.{1}", specimenCurrentObjectModelName, valueObjectModelName);
            Value = new SpecimenCurrentValue(sessionInfo, objectModelName);

            string isValidModelName = String.Format("{0}.{1}", specimenCurrentObjectModelName, IsValidOnObjectModelName);
            this.IsSpecimenCurrentValid = new IsSpecimenCurrentValid(sessionInfo, isValidModelName);
        }
        #endregion
        #endregion
        /// <summary>
        /// Empty. All setup happens in the constructor, so nothing depends on calling this.
        /// </summary>
        protected void Initialize()
        {
        }

        /// <summary>
        /// The property types are qualified with the SpecimenCurrent namespace, which this file
        /// does not import.
        /// </summary>
        public Rendario.Applications.SAL.SpecimenCurrent.IExternalMeasurementIsOn ExternalMeasurementIsOn
        {
            get;
            private set;
        }

        public Rendario.Applications.SAL.SpecimenCurrent.IHighCurrentRangeIsOn HighCurrentRangeIsOn
        {
            get;
            private set;
        }

        public Rendario.Applications.SAL.SpecimenCurrent.IIsSpecimenCurrentValid IsSpecimenCurrentValid
        {
            get;
            private set;
        }

        /// <summary>
        /// Assigned once in the constructor, like the other three properties. The private setter
        /// keeps all four fixed afterwards.
        /// </summary>
        public Rendario.Applications.SAL.SpecimenCurrent.ISpecimenCurrentValue Value
        {
            get;
            private set;
        }
    }
}
