/*
 * Loads the offline configuration, builds the beams and specimen-current function groups from it,
 * and initializes the beams with a local microscope that hangs one detector on the infrared beam.
 * It then sets the electron beam's current and high voltage, selects the matching aperture and
 * prints what the beams offer. The two optional arguments are the high voltage in volts and the
 * current in amperes. Argument and format errors end the run with a message and exit code 1.
 */
using System;
using System.Globalization;
using System.Linq;
using Rendario.Applications.SAL;
using Rendario.Applications.SAL.Beams;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

namespace OfflineBeams
{
    /// <summary>
    /// Creates the offline beams as a caller does and shows what they offer.
    /// Usage: OfflineBeams.exe [high voltage in volts] [beam current in amperes]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Only ArgumentException and its subclasses, such as ArgumentOutOfRangeException, and
            // FormatException become exit code 1. Any other exception, such as a failed
            // configuration load, leaves Main unhandled.
            try
            {
                Run(args);
                return 0;
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.Error.WriteLine("Refused: " + e.Message);
                return 1;
            }
        }

        private static void Run(string[] args)
        {
            OffLineSalConfiguration configuration = OffLineSalConfigurationSingleton.GetConfiguration();
            // No session is passed, and both groups get the same configuration instance, which is
            // loaded once per process.
            IBeams beams = new BeamsFunctionGroup(configuration, null);
            ISpecimenCurrent specimenCurrent = new SpecimenCurrentFunctionGroup(configuration, null);
            var microscope = new Microscope(DetectorType.HighResolutionOptical);
            beams.Initialize(microscope);

            // The value is parsed with the invariant culture, so "20000.5" means the same on every
            // locale. Without an argument, 20000 V is used.
            var highVoltage = new Voltage(args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 20000);
            IElectronBeam electronBeam = beams.ElectronBeam;
            // The default current below takes index Count / 2. Five currents give index 2, and
            // four also give index 2, the upper of the middle two.
            var currents = electronBeam.GetBeamCurrents(highVoltage);
            // By default the current of the middle aperture at that high voltage.
            var beamCurrent = args.Length > 1 ? new Current(double.Parse(args[1], CultureInfo.InvariantCulture)) : currents[currents.Count / 2];

            Console.WriteLine("Available beams: " + string.Join(", ", beams.AvailableBeams.Select(BeamName)));
            Console.WriteLine("Electron beam predefined voltages: " + string.Join(", ", electronBeam.PredefinedVoltages));
            Console.WriteLine("Electron beam currents at {0}: {1}", highVoltage, string.Join(", ", currents));

            electronBeam.SetBeamCurrentAndHighVoltage(beamCurrent, highVoltage);
            electronBeam.Apertures.SelectApertureByBeamCurrent(beamCurrent);
            Console.WriteLine("Aperture selected for {0}: {1}", beamCurrent, electronBeam.Apertures.CurrentSelectedApertureIndex);

            var resolutions = electronBeam.Scanning.Resolutions.Select(resolution => resolution.Width + "x" + resolution.Height);
            Console.WriteLine("Electron scan resolutions: " + string.Join(", ", resolutions));
            // The tilt is treated as radians and turned into degrees, so π/4 rad, about 0.7854,
            // prints as 45 with the 0.## format.
            double tiltAngle = beams.InfraredBeam.BeamTiltAngle * 180 / Math.PI;
            Console.WriteLine("Infrared beam tilt angle with the {0} detector: {1:0.##} degrees", microscope.Detector.DetType, tiltAngle);
            Console.WriteLine("Specimen current valid: " + specimenCurrent.IsSpecimenCurrentValid.ActualValue);
        }

        /// <summary>
        /// One name for each beam: BeamType has several spellings of one value.
        /// </summary>
        private static string BeamName(BeamType beamType)
        {
            // Enum.ToString may return any alias of a value that has several names, so the three
            // beams get fixed names. Other values, such as StagingMacro, keep their ToString.
            return beamType == BeamType.Electron ? "electron" : beamType == BeamType.Ion ? "ion" : beamType == BeamType.Infrared ? "infrared" : beamType.ToString();
        }

        /// <summary>
        /// The caller's microscope: one detector attached to the infrared beam.
        /// </summary>
        private class Microscope : IMicroscope, IImaging, IDetectorManager
        {
            public Microscope(DetectorType detectorType)
            {
                this.Detector = new Detector(detectorType);
            }

            public Detector Detector { get; private set; }

            public IImaging Imaging
            {
                // Imaging and DetectorManager both return the microscope itself, since it
                // implements both interfaces.
                get { return this; }
            }

            public IDetectorManager DetectorManager
            {
                get { return this; }
            }

            public Detector GetAttachedDetector(BeamType beamType)
            {
                // Any spelling of the infrared beam matches, because the aliases share one value.
                // Every other beam gets null.
                return beamType == BeamType.Infrared ? this.Detector : null;
            }
        }
    }
}
