using System.Collections.Generic;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Values the offline instrument shares between items: all dwell-time items of one beam read
    /// and write the same dwell time.
    /// </summary>
    public static class DataSimulation
    {
        private static readonly Dictionary<BeamType, Time> dwellTimes = new Dictionary<BeamType, Time>
        {
            { BeamType.None, new Time(0.000003) },
            { BeamType.Electron, new Time(0.000003) },
            { BeamType.Ion, new Time(0.000003) },
            { BeamType.Infrared, new Time(0.000003) }
        };

        public static IDictionary<BeamType, Time> DwellTimes
        {
            get { return dwellTimes; }
        }

        /// <summary>
        /// The beam an object-model name belongs to, e.g. "Instrument.Beams.IonBeam.Scanning"
        /// gives Ion; None when the name names no beam.
        /// </summary>
        public static BeamType DetermineBeamtype(string objectName)
        {
            if (objectName.Contains("ElectronBeam"))
            {
                return BeamType.Electron;
            }
            if (objectName.Contains("IonBeam"))
            {
                return BeamType.Ion;
            }
            if (objectName.Contains("InfraredBeam"))
            {
                return BeamType.Infrared;
            }
            return BeamType.None;
        }

        public static void UpdateDwellTimes(string objectName, Time dwellTime)
        {
            dwellTimes[DetermineBeamtype(objectName)] = dwellTime;
        }
    }
}
