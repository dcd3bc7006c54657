/*
 * Declares the controls, each an empty combination of the capability interfaces in
 * Capabilities.cs: a target value, often with an actual value that follows it, logical limits and
 * a controllable flag, each with its change event. The capabilities a control combines decide what
 * a caller can rely on: without IActualValue there is no reading back, and without ILogicalLimits
 * there is no range to check against. In this file only IBeamDecelerationEnabled has a settable
 * target; the tests set other targets by casting to IWritableTargetValue.
 */
using System;
using Rendario.Applications.SAL.Infrastructure;
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL
{
    // Controls: a target that is set, and the actual value that follows it.

    public interface IHighVoltage : ITargetValue<Voltage>, IActualValue<Voltage>, ILogicalLimits<Voltage>, IControllable
    {
        /// <summary>
        /// Settling times belong to the high voltage only; the other controls here have none.
        /// </summary>
        ValueChangeSettlingTimes SettlingTimes { get; set; }
    }

    public interface ILandingEnergy : ITargetValue<Voltage>, IActualValue<Voltage>, ILogicalLimits<Voltage>, IControllable
    {
    }

    public interface IStageBias : ITargetValue<Voltage>, IActualValue<Voltage>, ILogicalLimits<Voltage>, IControllable
    {
    }

    public interface ILensC1Voltage : ITargetValue<Voltage>, IActualValue<Voltage>, ILogicalLimits<Voltage>, IControllable
    {
    }

    public interface ILensC2Voltage : ITargetValue<Voltage>, IActualValue<Voltage>, ILogicalLimits<Voltage>, IControllable
    {
    }

    public interface IHorizontalFieldWidth : ITargetValue<Length>, IActualValue<Length>, ILogicalLimits<Length>, IControllable
    {
    }

    public interface IBeamCurrent : ITargetValue<Current>, IActualValue<Current>, ILogicalLimits<Current>, IControllable
    {
    }

    /// <summary>
    /// A plain double with no unit, unlike the voltage and length controls.
    /// </summary>
    public interface IElectronBeamCrossOverZoom : ITargetValue<double>, IActualValue<double>, ILogicalLimits<double>, IControllable
    {
    }

    public interface ITiltCorrectionAngle : ITargetValue<Angle>, IActualValue<Angle>, ILogicalLimits<Angle>, IControllable
    {
    }

    /// <summary>
    /// Being a bool control, blanking has no logical limits.
    /// </summary>
    public interface IBeamBlanking : ITargetValue<bool>, IActualValue<bool>, IControllable
    {
        /// <summary>
        /// Raised with the requested value before the blanking target changes.
        /// </summary>
        event EventHandler<EventArgs<bool>> PreBeamBlank;
    }

    public interface IBeamIsOn : ITargetValue<bool>, IActualValue<bool>, IControllable
    {
    }

    public interface ITiltCorrectionIsOn : ITargetValue<bool>, IActualValue<bool>, IControllable
    {
    }

    /// <summary>
    /// This control and the next three have a target and controllable flag only, with no actual
    /// value to read back.
    /// </summary>
    public interface IElectronBeamAutoBeamMode : ITargetValue<bool>, IControllable
    {
    }

    public interface IIonFastMillMode : ITargetValue<bool>, IControllable
    {
    }

    public interface IBrightFieldIsOn : ITargetValue<bool>, IControllable
    {
    }

    public interface IDarkFieldIsOn : ITargetValue<bool>, IControllable
    {
    }

    /// <summary>
    /// Carries a hint for the user besides the target.
    /// </summary>
    public interface IDynamicFocusIsOn : ITargetValue<bool>, IControllable
    {
        IHint Hint { get; }
    }

    public interface IBrightField : ITargetValue<double>, IControllable
    {
    }

    public interface IDarkField : ITargetValue<double>, IControllable
    {
    }

    public interface IAutoScanRotation : ITargetValue<Angle>, IControllable
    {
    }

    /// <summary>
    /// The only control in this file whose target can be set without a cast.
    /// </summary>
    public interface IBeamDecelerationEnabled : IWritableTargetValue<bool>, IControllable
    {
    }

    /// <summary>
    /// Not controllable, so there is no controllable flag or event to watch.
    /// </summary>
    public interface IDynamicFocusIsValid : ITargetValue<bool>
    {
        IHint Hint { get; }
    }

    /// <summary>
    /// Has limits but no actual value, so only the requested rotation can be read.
    /// </summary>
    public interface IScanRotation : ITargetValue<Angle>, ILogicalLimits<Angle>, IControllable
    {
    }

    /// <summary>
    /// The limits are points too, so Min and Max each bound X and Y.
    /// </summary>
    public interface IBeamShift : ITargetValue<Point<Length>>, ILogicalLimits<Point<Length>>, IControllable
    {
    }

    public interface IStigmator : ITargetValue<Point<Voltage>>, ILogicalLimits<Point<Voltage>>, IControllable
    {
    }

    public interface IMuiStigmator : ITargetValue<Point<Voltage>>, ILogicalLimits<Point<Voltage>>, IControllable
    {
    }

    /// <summary>
    /// IElectronBeam.Stigmator is typed IStigmator, so a cast is needed to reach the memory table.
    /// </summary>
    public interface IElectronBeamStigmator : IStigmator, IMemoryTable
    {
    }

    /// <summary>
    /// Besides the target and limits, it exposes a Sensitivity and its own availability.
    /// </summary>
    public interface IBeamSpot : ITargetValue<double>, ILogicalLimits<double>, IControllable, IIsAvailable
    {
        double Sensitivity { get; }
    }

    /// <summary>
    /// Has no limits or controllable flag; the only setter is the write-only TargetValueNoDegauss.
    /// </summary>
    public interface IWorkingDistance : ITargetValue<Length>, INoDegaussTargetValue<Length>
    {
    }

    public interface IMuiWorkingDistance : ITargetValue<Length>, INoDegaussTargetValue<Length>
    {
    }
}
