/*
 * Checks electron and ion beam behaviour that comes from the offline configuration. This covers
 * tilt correction switching manual mode on, beam modes read from configuration and matched by
 * reference, the lens mode and deceleration. It also covers the ion source state and heat alert,
 * and the auto beam mode under an unavailable UC mode. Each test builds its own
 * BeamsFunctionGroup, so changes stay within that test. The configured mode list is shared and is
 * expected to be read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Types;
using Xunit;

namespace Rendario.Applications.SAL.Beams.Tests
{
    public class ElectronBeamTests
    {
        private readonly IBeams beams = new BeamsFunctionGroup(OffLineSalConfigurationSingleton.GetConfiguration(), null);

        [Fact]
        public void SwitchingTiltCorrectionOnSetsManualMode()
        {
            ITiltCorrection tiltCorrection = this.beams.ElectronBeam.TiltCorrection;
            // Manual mode starts off, so a later true can only come from switching tilt correction
            // on.
            Assert.False(tiltCorrection.TiltCorrectionManualMode.ActualValue);

            ((IWritableTargetValue<bool>)tiltCorrection.TiltCorrectionIsOn).TargetValue = true;
            // Switching tilt correction on sets manual mode as a side effect.
            Assert.True(tiltCorrection.TiltCorrectionManualMode.ActualValue);

            // Switching off leaves manual mode as it was.
            ((IWritableTargetValue<bool>)tiltCorrection.TiltCorrectionIsOn).TargetValue = false;
            Assert.True(tiltCorrection.TiltCorrectionManualMode.ActualValue);
        }

        [Fact]
        public void BeamModesComeFromTheConfiguration()
        {
            IBeamModeControl modes = this.beams.ElectronBeam.BeamModeControl;
            var raised = new List<BeamModeDescriptor>();
            // Records each mode passed to CurrentModeChanged so the test can check for exactly one
            // event per change.
            modes.CurrentModeChanged += (sender, e) => raised.Add(e.CurrentMode);

            Assert.True(modes.IsAvailable);
            // The three user strings and their order come from the configuration, and the first
            // entry is the starting mode.
            Assert.Equal(new[] { "Standard", "High Resolution", "Analytic" }, modes.AvailableModes.Select(m => m.UserString));
            Assert.Same(modes.AvailableModes[0], modes.CurrentMode);

            modes.CurrentMode = modes.AvailableModes[2];
            Assert.Same(modes.AvailableModes[2], modes.CurrentMode);
            // One assignment raises exactly one event, and that event carries the new mode.
            Assert.Equal(new[] { modes.AvailableModes[2] }, raised);
        }

        [Fact]
        public void ABeamModeNotAllowedIsRefused()
        {
            IBeamModeControl modes = this.beams.ElectronBeam.BeamModeControl;
            BeamModeDescriptor current = modes.CurrentMode;

            // Modes are told apart by reference, not by name.
            Assert.Throws<NotSupportedException>(() => modes.CurrentMode = new BeamModeDescriptor("Analytic"));
            // The refused assignment leaves the current mode as it was.
            Assert.Same(current, modes.CurrentMode);
            // The configured list is shared, so it cannot be changed through a beam.
            Assert.Throws<NotSupportedException>(() => modes.AvailableModes.Clear());
        }

        [Fact]
        public void KeepsTheLensMode()
        {
            IElectronBeamLensModeControl lensModeControl = this.beams.ElectronBeam.LensModeControl;
            // Focus is the lens mode a newly built beam starts in.
            Assert.Equal(ElectronBeamLensMode.Focus, lensModeControl.LensMode);

            lensModeControl.LensMode = ElectronBeamLensMode.LowMag;

            Assert.Equal(ElectronBeamLensMode.LowMag, lensModeControl.LensMode);
        }

        [Fact]
        public void DecelerationIsDisabledAtStartAndAvailableAsConfigured()
        {
            IElectronBeam electron = this.beams.ElectronBeam;

            // Deceleration starts disabled even though the configuration allows it, so being
            // allowed does not switch it on.
            Assert.False(electron.BeamDecelerationEnabled.TargetValue);
            // The file says deceleration="true".
            Assert.True(OffLineSalConfigurationSingleton.GetConfiguration().HasElectronBeamDeceleration);
            Assert.True(electron.IsAvailable);
        }

        [Fact]
        public void IonSourceIsAtOperatingTemperatureAndKeepsTheHeatAlert()
        {
            // Source is exposed under a wider type, so it is cast to IIonBeamSource to reach the
            // state and heat-alert members.
            var source = (IIonBeamSource)this.beams.IonBeam.Source;

            Assert.Equal(IonSourceState.OperatingTemperature, source.IonSourceState);
            // The heat alert is set both ways to show that the value is stored, not fixed.
            source.SetHeatAlertEnabled(true);
            Assert.True(source.HeatAlertEnabled);
            source.SetHeatAlertEnabled(false);
            Assert.False(source.HeatAlertEnabled);
        }

        [Fact]
        public void UCModeIsNotAvailableButItsAutoBeamModeIs()
        {
            IUCModeControl ucMode = this.beams.ElectronBeam.UCModeControl;
            IElectronBeamAutoBeamMode autoBeamMode = ucMode.ElectronBeamAutoBeamMode;

            // The auto beam mode stays writable even while its parent UC mode reports that it is
            // not available.
            Assert.False(ucMode.IsAvailable);
            ((IWritableTargetValue<bool>)autoBeamMode).TargetValue = true;
            // The value is read back through ucMode, so it is seen through the parent control and
            // not only through the local reference.
            Assert.True(ucMode.ElectronBeamAutoBeamMode.TargetValue);
        }
    }
}
