// Stand-in for Microsoft Enterprise Library's Exception Handling block: every policy traces the
// exception and asks the caller to rethrow it.
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            Trace.WriteLine(exceptionToHandle.ToString(), policyName);
            return true;
        }
    }
}
