/*
 * Checks the offline beams against the offline SAL configuration: the beam current lists per high
 * voltage, the predefined voltages, expected currents by aperture index, aperture selection by
 * index or by closest current, setting current and voltage together, and the copies handed out for
 * settling times. The beams come from OffLineSalConfigurationSingleton with null as the second
 * argument. Inputs out of range are expected to throw ArgumentOutOfRangeException and leave the
 * previous state in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Applications.SAL.Beams.Tests
{
    public class ApertureAndCurrentTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a new BeamsFunctionGroup;
        /// the configuration comes from a singleton.
        /// </summary>
        private readonly IBeams beams = new BeamsFunctionGroup(OffLineSalConfigurationSingleton.GetConfiguration(), null);

        /// <summary>
        /// Casts each Current to double so the lists can be compared with plain double arrays.
        /// </summary>
        private static double[] Amperes(IList<Current> currents)
        {
            return currents.Select(c => (double)c).ToArray();
        }

        [Fact]
        public void BeamCurrentsAndVoltagesComeFromTheConfiguration()
        {
            IElectronBeam electron = this.beams.ElectronBeam;
            IIonBeam ion = this.beams.IonBeam;

            // Ten currents each: the electron list at 20 kV and the ion list at 30 kV.
            Assert.Equal(new[] { 1E-12, 5E-12, 2E-11, 5E-11, 1E-10, 4.5E-10, 1E-09, 5E-09, 2E-08, 1E-07 },
                Amperes(electron.GetBeamCurrents(new Voltage(20000))));
            Assert.Equal(new[] { 1.5E-12, 1E-11, 5E-11, 1E-10, 3E-10, 1E-09, 3E-09, 9E-09, 2.1E-08, 6.5E-08 },
                Amperes(ion.GetBeamCurrents(new Voltage(30000))));

            // An unknown voltage, or none, falls back to the first configured voltage's list.
            Assert.Equal(Amperes(electron.GetBeamCurrents(new Voltage(10000))), Amperes(electron.GetBeamCurrents(new Voltage(12345))));
            Assert.Equal(Amperes(electron.GetBeamCurrents(new Voltage(10000))), Amperes(electron.GetBeamCurrents()));
            Assert.Equal(Amperes(ion.GetBeamCurrents(new Voltage(16000))), Amperes(ion.GetBeamCurrents(new Voltage(12345))));
            Assert.Equal(Amperes(ion.GetBeamCurrents(new Voltage(16000))), Amperes(ion.GetBeamCurrents()));

            // The first entries, 10 kV and 16 kV, are the voltages whose lists the fallback above
            // returns.
            Assert.Equal(new[] { 10000.0, 20000.0, 30000.0 }, electron.PredefinedVoltages.Select(v => (double)v));
            Assert.Equal(new[] { 16000.0, 30000.0 }, ion.PredefinedVoltages.Select(v => (double)v));
        }

        [Fact]
        public void ExpectedCurrentByIndexFollowsTheHighVoltageTarget()
        {
            IElectronBeam electron = this.beams.ElectronBeam;

            // 4.5E-10 is index 5 of the electron 20 kV list, and 1E-09 is index 5 of the ion 30 kV
            // list.
            Assert.Equal(4.5E-10, electron.GetExpectedBeamCurrentByIndex(5));
            Assert.Equal(1E-09, this.beams.IonBeam.GetExpectedBeamCurrentByIndex(5));

            ((IWritableTargetValue<Voltage>)electron.HighVoltage).TargetValue = new Voltage(10000);
            Assert.Equal(2.2E-10, electron.GetExpectedBeamCurrentByIndex(5));

            // A voltage without a table gives the fixed default.
            ((IWritableTargetValue<Voltage>)electron.HighVoltage).TargetValue = new Voltage(25000);
            // 25 kV is not among the predefined 10, 20 and 30 kV.
            Assert.Equal(1E-05, electron.GetExpectedBeamCurrentByIndex(5));
        }

        [Fact]
        public void SelectsTheApertureClosestToACurrent()
        {
            IApertures apertures = this.beams.ElectronBeam.Apertures;

            Assert.Equal(5, apertures.GetApertureIndexByBeamCurrent(new Current(4E-10)));
            // Ion currents at indexes 3 and 4 are 1E-10 and 3E-10, and 3E-10 is closer to 2.8E-10.
            Assert.Equal(4, this.beams.IonBeam.Apertures.GetApertureIndexByBeamCurrent(new Current(2.8E-10)));

            // 1E-09 at index 6 is 0.2E-09 away, closer than 5E-09 at index 7.
            apertures.SelectApertureByBeamCurrent(new Current(1.2E-09));
            Assert.Equal(6, apertures.SelectedIndex);
            Assert.Equal(6, apertures.CurrentSelectedApertureIndex);

            apertures.SetApertureByIndex(3);
            Assert.Equal(3, apertures.SelectedIndex);
            Assert.Equal(3, apertures.CurrentSelectedApertureIndex);
        }

        [Theory]
        [InlineData(0.0)]
        [InlineData(-1E-09)]
        public void AZeroOrNegativeCurrentSelectsNoAperture(double amperes)
        {
            IApertures apertures = this.beams.ElectronBeam.Apertures;
            // Selecting index 2 first makes an unchanged selection visible after the refused call.
            apertures.SetApertureByIndex(2);

            Assert.Throws<ArgumentOutOfRangeException>(() => apertures.SelectApertureByBeamCurrent(new Current(amperes)));
            Assert.Equal(2, apertures.SelectedIndex);
        }

        [Theory]
        [InlineData(-1)]
        [InlineData(10)]
        public void AnApertureIndexOutOfRangeIsRefused(int index)
        {
            IApertures apertures = this.beams.ElectronBeam.Apertures;
            apertures.SetApertureByIndex(2);

            Assert.Throws<ArgumentOutOfRangeException>(() => apertures.SetApertureByIndex(index));
            Assert.Throws<ArgumentOutOfRangeException>(() => apertures.SelectedIndex = index);
            Assert.Equal(2, apertures.SelectedIndex);
        }

        [Fact]
        public void SetsBeamCurrentAndHighVoltage()
        {
            IIonBeam ion = this.beams.IonBeam;

            ion.SetBeamCurrentAndHighVoltage(new Current(3E-10), new Voltage(16000));

            // Offline, the actual voltage matches the target right after the call.
            Assert.Equal(16000.0, ion.HighVoltage.TargetValue);
            Assert.Equal(16000.0, ion.HighVoltage.ActualValue);
            Assert.Equal(3E-10, ion.BeamCurrent.TargetValue);

            // Above the 30 kV limit the high voltage is refused and stays as it was.
            Assert.Throws<ArgumentOutOfRangeException>(() => ion.SetBeamCurrentAndHighVoltage(new Current(3E-10), new Voltage(40000)));
            Assert.Equal(16000.0, ion.HighVoltage.TargetValue);
        }

        [Fact]
        public void BeamSettingsHandOutCopiesOfTheSettlingTimes()
        {
            IElectronBeam electron = this.beams.ElectronBeam;

            // Reads twice so the two results can be compared for identity.
            BeamSettlingTimes first = electron.BeamSettings.BeamSettlingTimes;
            BeamSettlingTimes second = electron.BeamSettings.BeamSettlingTimes;

            Assert.NotNull(first.BeamCurrentSettlingTimes);
            Assert.NotNull(first.HighVoltageSettlingTimes);
            Assert.NotSame(first.BeamCurrentSettlingTimes, second.BeamCurrentSettlingTimes);
            Assert.NotSame(first.HighVoltageSettlingTimes, second.HighVoltageSettlingTimes);
        }
    }
}
