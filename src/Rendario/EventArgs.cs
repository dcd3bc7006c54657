namespace Rendario
{
    /// <summary>
    /// Base of the event arguments that the SAL items raise.
    /// </summary>
    public class EventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// Event arguments that carry one value, e.g. the new target of a control.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            this.Value = value;
        }

        public T Value { get; private set; }
    }
}

namespace Rendario.Generics
{
}
