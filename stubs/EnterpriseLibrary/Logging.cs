// Stand-in for Microsoft Enterprise Library's Logging block: entries go to System.Diagnostics.Trace.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        public static void Write(object message, IDictionary<string, object> properties)
        {
            Write(message, "General", properties);
        }

        public static void Write(object message, string category, IDictionary<string, object> properties)
        {
            string details = string.Join(", ", properties.Select(property => property.Key + "=" + property.Value));
            Trace.WriteLine(string.Format("{0} ({1})", message, details), category);
        }
    }
}
