using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brinofen.Exports.Tests
{
    internal static class TestRun
    {
        [ModuleInitializer]
        internal static void UseOwnMessageQueueFolder()
        {
            Environment.SetEnvironmentVariable("MSMQ_ROOT", Path.Combine(Path.GetTempPath(), "brinofen-msmq-test-" + Guid.NewGuid().ToString("N")));
        }
    }
}
