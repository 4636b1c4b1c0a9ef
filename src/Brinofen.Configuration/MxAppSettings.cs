/*
 * Reads the AWSCLI_PATH environment variable, returning an empty string instead of null when it is
 * unset.
 */
using System;

namespace Brinofen.Configuration
{
    public static class MxAppSettings
    {
        public static string AwscliPath
        {
            get { return Environment.GetEnvironmentVariable("AWSCLI_PATH") ?? string.Empty; }
        }
    }
}
