// Stand-in for Microsoft Enterprise Library's Policy Injection block: no policies are
// configured, so objects are built plainly and nothing is intercepted.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    public static class PolicyInjection
    {
        /// <summary>
        /// Builds a TObject with the constructor that takes these arguments; an exception that
        /// the constructor throws reaches the caller as it was thrown.
        /// </summary>
        public static TInterface Create<TObject, TInterface>(params object[] args)
        {
            try
            {
                return (TInterface)Activator.CreateInstance(typeof(TObject), args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static TInterface Wrap<TInterface>(object instance)
        {
            return (TInterface)instance;
        }
    }

    /// <summary>
    /// Marks a member for the policies that match its tag.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class TagAttribute : Attribute
    {
        public TagAttribute(string tag)
        {
        }
    }
}
