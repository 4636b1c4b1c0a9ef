// Stand-in for Microsoft Enterprise Library's exception handling block (not served by NuGet):
// records each handled exception and answers that the caller should rethrow it.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        public static List<KeyValuePair<string, Exception>> HandledExceptions { get; } = new List<KeyValuePair<string, Exception>>();

        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            lock (HandledExceptions)
            {
                HandledExceptions.Add(new KeyValuePair<string, Exception>(policyName, exceptionToHandle));
            }
            Console.Error.WriteLine("[{0}] {1}", policyName, exceptionToHandle);
            return true;
        }
    }
}
