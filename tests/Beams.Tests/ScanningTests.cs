/*
 * Checks each beam's scanning settings. These are resolutions with their change event and per-beam
 * lists, colour depths, and dwell time shared between one beam's full-frame and reduced-area
 * settings. They also include line integration and interlacing, the reduced scan area and spot
 * position, and the infrared beam's missing scan mode. Every test builds its own
 * BeamsFunctionGroup, so values set here do not reach other tests. The resolution lists come from
 * the configuration and cannot be changed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Applications.SAL.Beams.Tests
{
    public class ScanningTests
    {
        private readonly IBeams beams = new BeamsFunctionGroup(OffLineSalConfigurationSingleton.GetConfiguration(), null);

        [Fact]
        public void SetsAResolutionWithItsEvent()
        {
            IBeamScanning scanning = this.beams.ElectronBeam.Scanning;
            // A starting resolution is set before subscribing, so the handler sees only later
            // changes.
            scanning.Resolution = new ScanResolution(1024, 884);
            var raised = new List<ScanResolution>();
            scanning.ScanResolutionChanged += (sender, e) => raised.Add(e.Value);

            scanning.Resolution = new ScanResolution(2048, 1768);
            // Setting the same value again must raise no second event, as the single-entry list
            // below requires.
            scanning.Resolution = new ScanResolution(2048, 1768);

            Assert.Equal(new ScanResolution(2048, 1768), scanning.Resolution);
            Assert.Equal(new[] { new ScanResolution(2048, 1768) }, raised);
            // 4096 x 3536 is offered on the electron beam but not on the ion beam.
            Assert.True(scanning.SupportsScanResolution(new ScanResolution(4096, 3536)));
            Assert.False(this.beams.IonBeam.Scanning.SupportsScanResolution(new ScanResolution(4096, 3536)));
        }

        [Fact]
        public void AResolutionNotInTheListIsRefused()
        {
            IBeamScanning scanning = this.beams.IonBeam.Scanning;
            // Both the full-frame and reduced-area resolutions start at 512 x 442, so the test can
            // show that refused writes leave them unchanged.
            scanning.Resolution = new ScanResolution(512, 442);
            scanning.ReducedAreaScanSettings.Resolution = new ScanResolution(512, 442);

            // 4096 x 3536 is an electron resolution only.
            Assert.Throws<ArgumentOutOfRangeException>(() => scanning.Resolution = new ScanResolution(4096, 3536));
            Assert.Throws<ArgumentOutOfRangeException>(() => scanning.ReducedAreaScanSettings.Resolution = new ScanResolution(4096, 3536));
            Assert.Equal(new ScanResolution(512, 442), scanning.Resolution);
            Assert.Equal(new ScanResolution(512, 442), scanning.ReducedAreaScanSettings.Resolution);

            // The offered list is the configuration's own, so it cannot be changed through a beam.
            Assert.Throws<NotSupportedException>(() => scanning.Resolutions.Remove(new ScanResolution(512, 442)));
            // The removal was refused, so 512 x 442 is still offered, here seen through the
            // reduced-area list.
            Assert.True(scanning.ReducedAreaScanSettings.Resolutions.Contains(new ScanResolution(512, 442)));
        }

        [Fact]
        public void AcceptsOnlyTheOfferedColourDepths()
        {
            IBeamScanning scanning = this.beams.ElectronBeam.Scanning;

            scanning.ColorDepth = 16;
            Assert.Equal(16, scanning.ColorDepth);
            scanning.ColorDepth = 8;
            Assert.Equal(8, scanning.ColorDepth);
            // 12 lies between the offered 8 and 16 but is not itself offered, so it is refused and
            // 8 stays.
            Assert.Throws<ArgumentOutOfRangeException>(() => scanning.ColorDepth = 12);
            Assert.Equal(8, scanning.ColorDepth);
        }

        [Fact]
        public void DwellTimeIsSharedWithinABeamOnly()
        {
            IBeamScanning electron = this.beams.ElectronBeam.Scanning;
            var ionDwellTime = (IWritableActualValue<Time>)this.beams.IonBeam.Scanning.DwellTime;
            // The ion and infrared dwell times are first given distinct values, so a write that
            // leaked from the electron beam would show up.
            ionDwellTime.ActualValue = new Time(7E-06);
            ((IWritableActualValue<Time>)this.beams.InfraredBeam.Scanning.DwellTime).ActualValue = new Time(9E-06);

            ((IWritableActualValue<Time>)electron.DwellTime).ActualValue = new Time(5E-06);

            // The electron beam's main dwell time appears in its reduced-area settings, because
            // the two are one shared value.
            Assert.Equal(5E-06, electron.ReducedAreaScanSettings.DwellTime.ActualValue);
            Assert.Equal(7E-06, ionDwellTime.ActualValue);
            Assert.Equal(9E-06, this.beams.InfraredBeam.Scanning.ReducedAreaScanSettings.DwellTime.ActualValue);

            // Outside 1 ps to 1 ms: refused, the shared value unchanged.
            Assert.Throws<ArgumentOutOfRangeException>(() => ((IWritableActualValue<Time>)electron.ReducedAreaScanSettings.DwellTime).ActualValue = new Time(1));
            // Reading through electron.DwellTime after a refused reduced-area write confirms that
            // both views see the same unchanged value.
            Assert.Equal(5E-06, electron.DwellTime.ActualValue);
        }

        [Fact]
        public void KeepsLineIntegrationAndTellsWhetherInterlacingIsApplied()
        {
            IBeamScanStrategy strategy = this.beams.ElectronBeam.Scanning.BeamScanStrategy;
            IScanInterlacing interlacing = strategy.ScanInterlacing;

            ((IWritableActualValue<int>)strategy.LineIntegration).ActualValue = 4;
            Assert.Equal(4, strategy.LineIntegration.ActualValue);

            ((IWritableActualValue<int>)interlacing).ActualValue = 2;
            // An interlacing of 2 is stored, but the applied value stays 1 and IsApplied is false;
            // writing 1 makes it applied.
            Assert.Equal(1, interlacing.AppliedValue);
            Assert.False(interlacing.IsApplied);
            ((IWritableActualValue<int>)interlacing).ActualValue = 1;
            Assert.True(interlacing.IsApplied);
        }

        [Fact]
        public void KeepsTheReducedAreaAndTheSpotPosition()
        {
            IBeamScanning scanning = this.beams.ElectronBeam.Scanning;
            IReducedAreaScanSettings reducedArea = scanning.ReducedAreaScanSettings;
            double left, right, top, bottom;

            reducedArea.SetScanArea(new Point(10, 20), new Size(30, 40));
            reducedArea.GetScanArea(out left, out right, out top, out bottom);

            // The stored area is shifted by half a unit on both axes, so (10, 20) becomes (10.5,
            // 20.5) while the 30 x 40 size is kept.
            Assert.Equal(new Rect(10.5, 20.5, 30, 40), reducedArea.ScanArea);
            // GetScanArea returns the edges of the shifted area: left 10.5, right 10.5 + 30 =
            // 40.5, top 20.5, bottom 20.5 + 40 = 60.5.
            Assert.Equal(new[] { 10.5, 40.5, 20.5, 60.5 }, new[] { left, right, top, bottom });

            reducedArea.Resolution = new ScanResolution(2048, 1768);
            Assert.Equal(new ScanResolution(2048, 1768), reducedArea.Resolution);
            reducedArea.ColorDepth = 8;
            // The full-frame scanning accepts 16 elsewhere, but the reduced area refuses it, so
            // the reduced area has its own set of depths.
            Assert.Throws<ArgumentOutOfRangeException>(() => reducedArea.ColorDepth = 16);
            Assert.Equal(8, reducedArea.ColorDepth);

            scanning.BeamSpotModeSettings.Position = new Point(3, 4);
            scanning.BeamSpotModeSettings.CorrectedPosition = new Point(5, 6);
            // Position and corrected position are stored separately, and setting one does not
            // overwrite the other.
            Assert.Equal(new Point(3, 4), scanning.BeamSpotModeSettings.Position);
            Assert.Equal(new Point(5, 6), scanning.BeamSpotModeSettings.CorrectedPosition);
        }

        [Fact]
        public void TheInfraredBeamHasNoScanModeNorResolutions()
        {
            IBeamScanning infrared = this.beams.InfraredBeam.Scanning;
            IScanMode electronScanMode = this.beams.ElectronBeam.Scanning.ScanMode;

            electronScanMode.Mode = ScanMode.ReducedArea;
            Assert.Equal(ScanMode.ReducedArea, electronScanMode.Mode);

            Assert.False(infrared.ScanMode.IsAvailable);
            // Reading Mode on the infrared scan mode throws SALBeamsException, while writing it
            // throws NotSupportedException.
            Assert.Throws<SALBeamsException>(() => infrared.ScanMode.Mode);
            Assert.Throws<NotSupportedException>(() => infrared.ScanMode.Mode = ScanMode.Spot);
            // The infrared scanning offers no resolutions at all.
            Assert.Empty(infrared.Resolutions);
        }
    }
}
