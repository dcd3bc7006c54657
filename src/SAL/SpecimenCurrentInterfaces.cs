/*
 * Declares the specimen current items that ISpecimenCurrent groups: two switches with a target and
 * controllable flag, and two readings.
 */
using Rendario.Common.Quantities;

namespace Rendario.Applications.SAL.SpecimenCurrent
{
    public interface IExternalMeasurementIsOn : ITargetValue<bool>, IControllable
    {
    }

    public interface IHighCurrentRangeIsOn : ITargetValue<bool>, IControllable
    {
    }

    public interface IIsSpecimenCurrentValid : IActualValue<bool>
    {
    }

    public interface ISpecimenCurrentValue : IActualValue<Current>
    {
    }
}
