using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// The value a control is asked to reach.
    /// </summary>
    public interface ITargetValue<T>
    {
        T TargetValue { get; }

        event EventHandler<EventArgs<T>> TargetValueChanged;
    }

    public interface IWritableTargetValue<T> : ITargetValue<T>
    {
        new T TargetValue { get; set; }
    }

    /// <summary>
    /// The value the instrument reports.
    /// </summary>
    public interface IActualValue<T>
    {
        T ActualValue { get; }

        event EventHandler<EventArgs<T>> ActualValueChanged;
    }

    public interface IWritableActualValue<T> : IActualValue<T>
    {
        new T ActualValue { get; set; }
    }

    public interface ILogicalLimits<T>
    {
        Limits<T> LogicalLimits { get; }

        event EventHandler<EventArgs<Limits<T>>> LogicalLimitsChanged;
    }

    public interface IControllable
    {
        bool IsControllable { get; }

        event EventHandler<EventArgs<bool>> ControllableChanged;
    }

    public interface IIsAvailable
    {
        bool IsAvailable { get; }
    }

    /// <summary>
    /// Sets the target without the degaussing that a plain set would start.
    /// </summary>
    public interface INoDegaussTargetValue<T>
    {
        T TargetValueNoDegauss { set; }
    }

    public interface IMemoryTable
    {
        void Clear();

        IMemoryTablePersistance Persistance { get; }
    }

    public interface IMemoryTablePersistance
    {
    }
}
