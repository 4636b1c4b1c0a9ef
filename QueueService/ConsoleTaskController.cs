/*
 * Implements ITaskController by writing each progress message as one line to standard output.
 */
using System;
using Brinofen.Services.Interfaces;

namespace Brinofen.QueueService
{
    public class ConsoleTaskController : ITaskController
    {
        public void ReportProgress(string message)
        {
            Console.WriteLine(message);
        }
    }
}
