/*
 * Typed bases for parameters, which are items that only report a value, for floats, booleans and
 * integers. They add only constructors over ObjectModelParameter, where setting ActualValue checks
 * the limits and raises ActualValueChanged on a change. Only ObjectModelParameterInteger can be
 * created directly.
 */
namespace Rendario.Applications.SAL.Infrastructure
{
    public abstract class ObjectModelParameterFloat<T> : ObjectModelParameter<T>
    {
        /// <summary>
        /// The parameter starts at default(T), which is 0 for a double, with null limits, so any
        /// value is accepted.
        /// </summary>
        protected ObjectModelParameterFloat(ISessionInformation sessionInfo, string objectName)
            : this(sessionInfo, objectName, default(T), null)
        {
        }

        protected ObjectModelParameterFloat(ISessionInformation sessionInfo, string objectName, T defaultValue, Limits<T> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }
    }

    public abstract class ObjectModelParameterFloat : ObjectModelParameterFloat<double>
    {
        protected ObjectModelParameterFloat(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }
    }

    public abstract class ObjectModelParameterBoolean : ObjectModelParameter<bool>
    {
        /// <summary>
        /// The parameter starts false and has no limits.
        /// </summary>
        protected ObjectModelParameterBoolean(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName, false, null)
        {
        }
    }

    public abstract class ObjectModelParameterInteger<T> : ObjectModelParameter<T>
    {
        protected ObjectModelParameterInteger(ISessionInformation sessionInfo, string objectName)
            : this(sessionInfo, objectName, default(T), null)
        {
        }

        protected ObjectModelParameterInteger(ISessionInformation sessionInfo, string objectName, T defaultValue, Limits<T> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }
    }

    public class ObjectModelParameterInteger : ObjectModelParameterInteger<int>
    {
        public ObjectModelParameterInteger(ISessionInformation sessionInfo, string objectName)
            : base(sessionInfo, objectName)
        {
        }

        /// <summary>
        /// With limits of 0 to 10, setting ActualValue to 11 throws ArgumentOutOfRangeException and
        /// keeps the old value.
        /// </summary>
        public ObjectModelParameterInteger(ISessionInformation sessionInfo, string objectName, int defaultValue, Limits<int> limits)
            : base(sessionInfo, objectName, defaultValue, limits)
        {
        }
    }
}
