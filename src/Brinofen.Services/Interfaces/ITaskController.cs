/*
 * Contract through which a running task reports progress messages.
 */
namespace Brinofen.Services.Interfaces
{
    public interface ITaskController
    {
        void ReportProgress(string message);
    }
}
