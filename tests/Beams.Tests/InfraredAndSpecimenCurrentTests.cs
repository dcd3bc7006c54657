/*
 * Checks four things: the infrared beam's tilt angle against the detector attached to it, its
 * stored bright field, its uncontrollable field width, and a specimen current group that reports
 * valid and reads zero. The nested Microscope acts as its own Imaging and DetectorManager and
 * reports a single detector, on the infrared beam only.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Applications.SAL.Beams.Tests
{
    public class InfraredAndSpecimenCurrentTests
    {
        private readonly IBeams beams = new BeamsFunctionGroup(OffLineSalConfigurationSingleton.GetConfiguration(), null);

        [Theory]
        [InlineData(DetectorType.HighResolutionOptical, 52.0)]
        [InlineData(DetectorType.HighResolutionOpticalLowMag, 52.0)]
        [InlineData(DetectorType.NarrowOptical, -26.0)]
        [InlineData(DetectorType.InfraredCamera, 0.0)]
        [InlineData(null, 0.0)]
        public void InfraredTiltFollowsTheAttachedDetector(DetectorType? detectorType, double degrees)
        {
            // When no detector type is given, Initialize is never called and the tilt must keep
            // its starting value of 0 degrees.
            if (detectorType.HasValue)
            {
                // Initialize receives a microscope whose detector manager returns the given
                // detector for the infrared beam.
                this.beams.Initialize(new Microscope(new Detector(detectorType.Value)));
            }

            // Both sides are cast from Angle to double and compared to within 1E-09, so the check
            // holds whatever unit Angle stores. NarrowOptical, for example, must give the same
            // number as -26 degrees.
            Assert.Equal((double)new Angle(degrees, AngleUnit.Degree), (double)this.beams.InfraredBeam.BeamTiltAngle, 1E-09);
        }

        [Fact]
        public void KeepsTheBrightField()
        {
            ((IWritableTargetValue<double>)this.beams.InfraredBeam.BrightField).TargetValue = 40;

            Assert.Equal(40, this.beams.InfraredBeam.BrightField.TargetValue);
        }

        [Fact]
        public void InfraredFieldWidthIsNotControllable()
        {
            IHorizontalFieldWidth fieldWidth = this.beams.InfraredBeam.HorizontalFieldWidth;

            Assert.False(fieldWidth.IsControllable);
            // Writing to a field width that is not controllable throws InvalidOperationException,
            // not the out-of-range error used for limits.
            Assert.Throws<InvalidOperationException>(() => ((IWritableTargetValue<Length>)fieldWidth).TargetValue = new Length(5E-04));
        }

        [Fact]
        public void SpecimenCurrentIsValidAndReadsZero()
        {
            ISpecimenCurrent specimenCurrent = new SpecimenCurrentFunctionGroup(OffLineSalConfigurationSingleton.GetConfiguration(), null);

            ((IWritableTargetValue<Current>)specimenCurrent.Value).TargetValue = new Current(1E-09);

            // Even after a 1 nA target is written, the group reports valid and the actual value
            // stays 0.
            Assert.True(specimenCurrent.IsSpecimenCurrentValid.ActualValue);
            Assert.Equal(0.0, specimenCurrent.Value.ActualValue);
        }

        /// <summary>
        /// A microscope with one detector, attached to the infrared beam.
        /// </summary>
        private class Microscope : IMicroscope, IImaging, IDetectorManager
        {
            private readonly Detector detector;

            public Microscope(Detector detector)
            {
                this.detector = detector;
            }

            public IImaging Imaging { get { return this; } }

            public IDetectorManager DetectorManager { get { return this; } }

            public Detector GetAttachedDetector(BeamType beamType)
            {
                // Any other beam gets null, meaning no detector is attached to it.
                return beamType == BeamType.Infrared ? this.detector : null;
            }
        }
    }
}
