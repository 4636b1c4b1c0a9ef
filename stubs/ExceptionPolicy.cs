// Stand-in for Microsoft Enterprise Library's exception handling block (not served by NuGet):
// writes each handled exception to the error output and answers that the caller should rethrow it.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            Console.Error.WriteLine("[{0}] {1}", policyName, exceptionToHandle);
            return true;
        }
    }
}
