/*
 * Queues an export for an XSLT export task: false when the task is not found, otherwise the result
 * of sending through the IExportsQueue resolved from the container, using the task's message type.
 */
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Common;
using Brinofen.Exports.Interfaces;

namespace Brinofen.Services
{
    public static class EventDrivenHandlerService
    {
        public static bool RaiseExportQueueEvent(long xsltExportTaskId, ExportQueueParameter queueParameter, bool queueImmediately)
        {
            XSLTExportTask task = TaskService.GetXSLTExportTask(xsltExportTaskId);
            return task != null && IoC.Resolve<IExportsQueue>().SendQueueMessage(task.QueueMessageType, xsltExportTaskId, queueParameter, queueImmediately);
        }
    }
}
