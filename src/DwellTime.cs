/*
 * Float Time parameter exposed as IDwellTime whose actual value is read from DataSimulation rather
 * than from the base: the getter looks it up by beam type, while the setter writes to both the
 * base and DataSimulation. The other members forward events and expose base.LogicalLimits.
 */
using System;

using Rendario.Common;
using Rendario.Common.Quantities;
using Rendario.Applications.SAL.Infrastructure;

namespace Rendario.Applications.SAL.Beams
{
	internal class DwellTime : ObjectModelParameterFloat<Time>, IDwellTime
	{
		#region constructors
		/// <summary>
		/// Default of 3e-6, with limits from 1e-12 to 1e-3, all given as raw Time values.
		/// </summary>
		public DwellTime(ISessionInformation sessionInfo, string objectName) : base(sessionInfo, objectName,   new Time(0.000003), 
                                                                            new Limits<Time>(new Time(0.000000000001), new Time(0.001)))
        {
     
        }
		#endregion

        #region functionality
        public override Time ActualValue
        {
            get
            {
                // The object name is mapped to a beam type that indexes DwellTimes, so objects
                // whose names map to one beam type read one shared value.
                return DataSimulation.DwellTimes[DataSimulation.DetermineBeamtype(ObjectName)];
            }
            set
            {
                base.ActualValue = value;
                DataSimulation.UpdateDwellTimes(ObjectName, value);
            }
        }
        #endregion
		
		#region IActualValue<Time> members
		event EventHandler<Rendario.EventArgs<Time>> IActualValue<Time>.ActualValueChanged
		{
			add { base.ActualValueChanged += value; }
			remove { base.ActualValueChanged -= value; }
		}
		#endregion
		
		#region ILogicalLimits<Time> members
		
		Limits<Time> ILogicalLimits<Time>.LogicalLimits
		{
			get { return base.LogicalLimits; }
		}

		event EventHandler<Rendario.EventArgs<Limits<Time>>> ILogicalLimits<Time>.LogicalLimitsChanged
		{
			add { base.LogicalLimitsChanged += value; }
			remove { base.LogicalLimitsChanged -= value; }
		}
		#endregion
	}
}
