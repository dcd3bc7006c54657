/*
 * Declares read-only parameters: each wraps IActualValue<T>, giving the reported value and an
 * ActualValueChanged event, and two add logical limits. None has a target, so nothing is set
 * through these interfaces. The source readings here can also be read as plain doubles through the
 * Get methods of the source interfaces.
 */
using System;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL
{
    // Parameters: values the instrument reports.

    public interface IDwellTime : IActualValue<Time>, ILogicalLimits<Time>
    {
    }

    /// <summary>
    /// Comes with logical limits as well as the reported angle.
    /// </summary>
    public interface ITiltCorrectionPreTilt : IActualValue<Angle>, ILogicalLimits<Angle>
    {
    }

    public interface IBeamDiameter : IActualValue<Length>
    {
    }

    public interface IEucentricWorkingDistance : IActualValue<Length>
    {
    }

    public interface IHalfOpeningAngle : IActualValue<Angle>
    {
    }

    public interface IExpectedLifeTimeLeft : IActualValue<Time>
    {
    }

    public interface IBeamSourceEmissionCurrent : IActualValue<Current>
    {
    }

    public interface IBeamSourceExtractorVoltage : IActualValue<Voltage>
    {
    }

    public interface IBeamSourceSuppressorVoltage : IActualValue<Voltage>
    {
    }

    public interface IElectronBeamSourceC1Voltage : IActualValue<Voltage>
    {
    }

    public interface IElectronBeamSourceCoulombTubeCurrent : IActualValue<Current>
    {
    }

    public interface IElectronBeamSourceCoulombVoltage : IActualValue<Voltage>
    {
    }

    public interface IElectronBeamSourceFilamentCurrent : IActualValue<Current>
    {
    }

    public interface IElectronBeamSourceFilamentVoltage : IActualValue<Voltage>
    {
    }

    public interface IElectronBeamSourceHvCurrent : IActualValue<Current>
    {
    }

    public interface IElectronBeamSourceTemperature : IActualValue<Temperature>
    {
    }

    public interface IElectronBeamSourceTotalHVCurrent : IActualValue<Current>
    {
    }

    public interface ITiltCorrectionManualMode : IActualValue<bool>
    {
    }

    public interface IATubeOvercurrentProtectionIsActivated : IActualValue<bool>
    {
    }

    public interface IPixelRatioWidthOverHeight : IActualValue<double>
    {
    }

    /// <summary>
    /// The integration count is a plain int.
    /// </summary>
    public interface ILineIntegration : IActualValue<int>
    {
    }

    /// <summary>
    /// AppliedValue has its own AppliedValueChanged event; the inherited ActualValueChanged covers
    /// only ActualValue.
    /// </summary>
    public interface IScanInterlacing : IActualValue<int>
    {
        /// <summary>
        /// The interlacing in effect; IsApplied tells whether it equals the one asked for.
        /// </summary>
        int AppliedValue { get; }

        bool IsApplied { get; }

        event EventHandler<EventArgs<int>> AppliedValueChanged;
    }
}
