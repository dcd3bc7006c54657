/*
 * Checks that BeamsFunctionGroup builds one beam for each non-null entry in a configuration's beam
 * settings, and that the offline configuration loader refuses a missing or malformed file with an
 * error that names the path. Each test reads the shared configuration from
 * OffLineSalConfigurationSingleton, and ConfigurationWithout copies those settings with one beam
 * set to null. Test parallelization is switched off for the whole assembly, so the tests run one
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Metadata;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rendario.Applications.SAL.Beams.Tests
{
    public class BeamsFunctionGroupTests
    {
        [Fact]
        public void BuildsTheConfiguredBeams()
        {
            var configuration = OffLineSalConfigurationSingleton.GetConfiguration();
            IBeams beams = new BeamsFunctionGroup(configuration, null);

            Assert.NotNull(beams.ElectronBeam);
            Assert.NotNull(beams.IonBeam);
            Assert.NotNull(beams.InfraredBeam);
            // The indexer returns the same instance as the property, not a second beam.
            Assert.Same(beams.IonBeam, beams[BeamType.Ion]);
            // AvailableBeams is expected in the order Electron, Ion, Infrared.
            Assert.Equal(new[] { BeamType.Electron, BeamType.Ion, BeamType.Infrared }, beams.AvailableBeams);
        }

        [Theory]
        [InlineData(BeamType.Electron)]
        [InlineData(BeamType.Ion)]
        public void LeavesOutABeamWhoseSettingsAreNull(BeamType missing)
        {
            IBeams beams = new BeamsFunctionGroup(new ConfigurationWithout(missing), null);

            // Each beam property is null exactly when its settings were nulled; for missing ==
            // Ion, ElectronBeam must be non-null and IonBeam null.
            Assert.Equal(missing == BeamType.Electron, beams.ElectronBeam == null);
            Assert.Equal(missing == BeamType.Ion, beams.IonBeam == null);
            Assert.NotNull(beams.InfraredBeam);
            // A left-out beam has no entry behind the indexer, so asking for it throws
            // KeyNotFoundException rather than returning null.
            Assert.Throws<KeyNotFoundException>(() => beams[missing]);
        }

        [Fact]
        public void AMissingOrMalformedConfigurationFileIsRefusedByName()
        {
            // A new GUID name in the temp folder gives a path that does not exist.
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string malformed = Path.GetTempFileName();
            // The elements are never closed, so the file is not well-formed XML.
            File.WriteAllText(malformed, "<OfflineSalConfiguration><AvailableBeams>");
            try
            {
                foreach (string path in new[] { missing, malformed })
                {
                    var e = Assert.Throws<ConfigurationErrorsException>(() => OffLineSalConfiguration.Load(path));
                    // The message must contain the path, so each of the two failures names its own
                    // file.
                    Assert.Contains(path, e.Message);
                }
            }
            finally
            {
                // Only the malformed file is ever created, so it is the only one to delete.
                File.Delete(malformed);
            }
        }

        /// <summary>
        /// The real configuration with the settings of one beam taken out.
        /// </summary>
        private class ConfigurationWithout : ISALConfiguration
        {
            public ConfigurationWithout(BeamType beamType)
            {
                var settings = OffLineSalConfigurationSingleton.GetConfiguration().BeamSettingsCollection;
                // Copying into a new dictionary leaves the singleton's collection untouched when
                // one entry is set to null, so other tests still see every beam.
                this.BeamSettingsCollection = new Dictionary<BeamType, IBeamSettings>(settings);
                this.BeamSettingsCollection[beamType] = null;
            }

            public IDictionary<BeamType, IBeamSettings> BeamSettingsCollection { get; private set; }
        }
    }
}
