/*
 * Exercises value limits, memory-table clearing, spot availability and the blanking event on beams
 * built from the offline configuration. xUnit creates a new class instance for each test, and the
 * field initializer builds a new BeamsFunctionGroup each time, so a value written in one test does
 * not carry into another. Writes go through casting each read-only control to
 * IWritableTargetValue.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Applications.SAL.Beams.Tests
{
    public class ControlTests
    {
        private readonly IBeams beams = new BeamsFunctionGroup(OffLineSalConfigurationSingleton.GetConfiguration(), null);

        /// <summary>
        /// Sets an in-range value, then expects an out-of-range write to throw
        /// ArgumentOutOfRangeException and to leave the earlier value in place. A refused write
        /// must therefore not be partly applied.
        /// </summary>
        private static void AssertKeptWithinLimits<T>(ITargetValue<T> control, T inside, T outside)
        {
            ((IWritableTargetValue<T>)control).TargetValue = inside;
            Assert.Equal(inside, control.TargetValue);

            Assert.Throws<ArgumentOutOfRangeException>(() => ((IWritableTargetValue<T>)control).TargetValue = outside);
            Assert.Equal(inside, control.TargetValue);
        }

        [Fact]
        public void FieldWidthBeamShiftAndStigmatorStayWithinTheirLimits()
        {
            IElectronBeam electron = this.beams.ElectronBeam;
            // Field width: 1 pm to 1 mm.
            AssertKeptWithinLimits(electron.HorizontalFieldWidth, new Length(5E-04), new Length(2E-03));
            // Beam shift: -1 to 1 on each axis; only Y is outside here.
            AssertKeptWithinLimits(electron.BeamShift,
                new Point<Length>(new Length(0.5), new Length(-0.5)), new Point<Length>(new Length(0.5), new Length(1.5)));
            // Stigmator: -1 to 1 microvolt on each axis.
            AssertKeptWithinLimits(this.beams.IonBeam.Stigmator,
                new Point<Voltage>(new Voltage(5E-07), new Voltage(0)), new Point<Voltage>(new Voltage(2E-06), new Voltage(0)));
        }

        [Fact]
        public void ElectronStigmatorIsAMemoryTableThatClearsToZero()
        {
            IStigmator stigmator = this.beams.ElectronBeam.Stigmator;
            // IsAssignableFrom checks that the stigmator also implements IMemoryTable and returns
            // it typed as that interface.
            var table = Assert.IsAssignableFrom<IMemoryTable>(stigmator);
            var value = new Point<Voltage>(new Voltage(2E-06), new Voltage(-3E-06));
            ((IWritableTargetValue<Point<Voltage>>)stigmator).TargetValue = value;
            Assert.Equal(value, stigmator.TargetValue);

            // Clear is expected to reset the stigmator target to the point (0 V, 0 V), not back to
            // an earlier value.
            table.Clear();

            Assert.Equal(new Point<Voltage>(new Voltage(0), new Voltage(0)), stigmator.TargetValue);
        }

        [Fact]
        public void SpotIsAvailableOnTheElectronBeamOnly()
        {
            Assert.True(this.beams.ElectronBeam.BeamSpot.IsAvailable);
            // Spot availability differs per beam even though both beams come from the same
            // configuration.
            Assert.False(this.beams.IonBeam.BeamSpot.IsAvailable);
        }

        [Fact]
        public void PreBeamBlankIsRaisedBeforeTheBlankingChanges()
        {
            IBeamBlanking blanker = this.beams.ElectronBeam.BeamBlanker;
            ((IWritableTargetValue<bool>)blanker).TargetValue = false;
            bool? targetInHandler = null;
            bool? requested = null;
            blanker.PreBeamBlank += (sender, e) =>
            {
                // The target is read inside the handler to show whether the event fires before or
                // after the new value is stored.
                targetInHandler = blanker.TargetValue;
                requested = e.Value;
            };

            ((IWritableTargetValue<bool>)blanker).TargetValue = true;

            // A false target here means the handler ran while the old value was still in place; a
            // true requested value means the event carried the new one.
            Assert.False(targetInHandler);
            Assert.True(requested);
            Assert.True(blanker.TargetValue);
            // Right after the write, the actual value equals the target.
            Assert.True(blanker.ActualValue);
        }
    }
}
