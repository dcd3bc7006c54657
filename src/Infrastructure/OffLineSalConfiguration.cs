/*
 * Reads the offline microscope description from an XML file into one configuration object that is
 * kept for the process. Load parses the available beams, per-beam currents, scan resolutions,
 * electron modes and deceleration flag. It then fills a settings entry for each BeamSettings
 * element, and any failure is rethrown as ConfigurationErrorsException. The singleton finds the
 * file next to the assembly and loads it on first request under a lock.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Rendario.Common.Metadata;

namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// What the offline (simulated) microscope offers, read from OfflineSalConfiguration.xml.
    /// Beam currents are keyed by high voltage in volts and hold one current in amperes per
    /// aperture index.
    /// </summary>
    public class OffLineSalConfiguration : ISALConfiguration
    {
        /// <summary>
        /// These beams always get a BeamSettingsCollection entry, which stays null until a
        /// BeamSettings element fills it.
        /// </summary>
        private static readonly BeamType[] Beams = { BeamType.Electron, BeamType.Ion, BeamType.Infrared };

        public IDictionary<BeamType, IBeamSettings> BeamSettingsCollection { get; private set; }

        public List<BeamType> AvailableBeams { get; private set; }

        /// <summary>
        /// A Currents element with highVoltage 20000 and text "1e-9 2e-9" gives the key 20000 with
        /// those two currents in that order.
        /// </summary>
        public Dictionary<double, List<double>> ElectronBeamCurrents { get; private set; }

        public Dictionary<double, List<double>> IonBeamCurrents { get; private set; }

        /// <summary>
        /// The resolution and mode lists are read-only: the beams hand them out as they are.
        /// </summary>
        public IList<ScanResolution> ElectronBeamResolutions { get; private set; }

        public IList<ScanResolution> IonBeamResolutions { get; private set; }

        public IList<BeamModeDescriptor> ElectronBeamModes { get; private set; }

        public bool HasElectronBeamDeceleration { get; private set; }

        /// <summary>
        /// Reads the file; a beam without a BeamSettings element gets null settings. A missing or
        /// malformed file throws ConfigurationErrorsException naming it.
        /// </summary>
        internal static OffLineSalConfiguration Load(string path)
        {
            // Everything sits in one try. A missing file or element, a bad number, an unknown beam
            // name or a repeated highVoltage key all surface as ConfigurationErrorsException, with
            // the cause as the inner exception.
            try
            {
                XElement root = XDocument.Load(path).Root;
                XElement electron = GetElement(root, "ElectronBeam");
                XElement ion = GetElement(root, "IonBeam");
                // The bool cast throws for a missing deceleration attribute or for text that is
                // not an XML boolean. Modes are trimmed and kept in file order.
                var configuration = new OffLineSalConfiguration
                {
                    BeamSettingsCollection = Beams.ToDictionary(beam => beam, beam => (IBeamSettings)null),
                    AvailableBeams = GetWords(GetElement(root, "AvailableBeams")).Select(ParseBeamType).ToList(),
                    ElectronBeamCurrents = GetCurrents(electron),
                    IonBeamCurrents = GetCurrents(ion),
                    ElectronBeamResolutions = GetResolutions(electron),
                    IonBeamResolutions = GetResolutions(ion),
                    ElectronBeamModes = electron.Elements("Mode").Select(mode => new BeamModeDescriptor(mode.Value.Trim())).ToList().AsReadOnly(),
                    HasElectronBeamDeceleration = (bool)electron.Attribute("deceleration")
                };
                // Each element replaces the null entry for its beam. A repeated beam keeps the
                // last one, an alias such as IonBeam lands on Ion, and a beam outside the three
                // adds a new key.
                foreach (XElement settings in root.Elements("BeamSettings"))
                {
                    BeamType beamType = ParseBeamType((string)settings.Attribute("beam"));
                    // The settling times are new and empty, because the file supplies no values
                    // for them.
                    var settlingTimes = new BeamSettlingTimes
                    {
                        BeamCurrentSettlingTimes = new ValueChangeSettlingTimes(),
                        HighVoltageSettlingTimes = new ValueChangeSettlingTimes()
                    };
                    configuration.BeamSettingsCollection[beamType] = new BeamSettings { BeamType = beamType, BeamSettlingTimes = settlingTimes };
                }
                return configuration;
            }
            catch (Exception e)
            {
                string message = string.Format("Cannot read the offline configuration '{0}': {1}", path, e.Message);
                throw new ConfigurationErrorsException(message, e);
            }
        }

        private static XElement GetElement(XElement parent, string name)
        {
            XElement element = parent.Element(name);
            if (element == null)
            {
                throw new FormatException(string.Format("The element '{0}' is missing.", name));
            }
            return element;
        }

        private static string[] GetWords(XElement element)
        {
            // A null separator splits on whitespace and empty entries are dropped. Spaces, tabs
            // and line breaks between numbers all work, and an empty element yields no words.
            return element.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }

        private static BeamType ParseBeamType(string name)
        {
            // Parsing is case-sensitive and accepts aliases: "ElectronBeam" gives Electron, while
            // "electron" throws.
            return (BeamType)Enum.Parse(typeof(BeamType), name);
        }

        private static double ParseDouble(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static Dictionary<double, List<double>> GetCurrents(XElement beam)
        {
            // An element without highVoltage throws in double.Parse. No Currents elements give an
            // empty dictionary.
            return beam.Elements("Currents").ToDictionary(
                currents => ParseDouble((string)currents.Attribute("highVoltage")),
                currents => GetWords(currents).Select(ParseDouble).ToList());
        }

        /// <summary>
        /// Resolutions are written as width x height, e.g. "1024x884".
        /// </summary>
        private static IList<ScanResolution> GetResolutions(XElement beam)
        {
            // Each word is cut at 'x', so "1024x884" gives width 1024 and height 884. A word
            // without an 'x' throws when the height is read.
            return GetWords(GetElement(beam, "Resolutions"))
                .Select(word => word.Split('x'))
                .Select(size => new ScanResolution(int.Parse(size[0], CultureInfo.InvariantCulture), int.Parse(size[1], CultureInfo.InvariantCulture)))
                .ToList()
                .AsReadOnly();
        }
    }

    /// <summary>
    /// The offline configuration, loaded once from OfflineSalConfiguration.xml beside this
    /// assembly.
    /// </summary>
    public static class OffLineSalConfigurationSingleton
    {
        public const string FileName = "OfflineSalConfiguration.xml";
        private static readonly object syncRoot = new object();
        private static OffLineSalConfiguration configuration;

        public static OffLineSalConfiguration GetConfiguration()
        {
            // The lock makes concurrent first calls load once and share one instance. If Load
            // throws, the field stays null and the next call tries again.
            lock (syncRoot)
            {
                if (configuration == null)
                {
                    // CodeBase, not Location: a test runner may run a shadow copy of the assembly.
                    string folder = Path.GetDirectoryName(new Uri(typeof(OffLineSalConfiguration).Assembly.CodeBase).LocalPath);
                    configuration = OffLineSalConfiguration.Load(Path.Combine(folder, FileName));
                }
                return configuration;
            }
        }
    }
}
