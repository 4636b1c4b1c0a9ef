/*
 * Contract for the export queue: executing a queued export, sending queue messages for an export
 * event through five overloads, running a task export for an entity, and processing delayed
 * messages. The overloads differ in what they take: a business day, extra keys and a vendor, an
 * entity type with a date range, or a parameter object. Every member except ProcessDelayMessage
 * returns a bool. The optional flags default to false or null.
 */
using System;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Services.Interfaces;

namespace Brinofen.Exports.Interfaces
{
    public interface IExportsQueue
    {
        bool ExecuteExport(XSLTQueueExport queueExport, ITaskController taskController, int? runningOnQueueNumber = null);

        bool SendQueueMessage(short exportEvent, long entityId, DateTime businessDay, bool ignoreEntityCheck = false);

        bool SendQueueMessage(short exportEvent, long entityId, DateTime businessDay, int integerKey, long longKey, string stringKey, long vendorId, bool ignoreEntityCheck = false);

        bool SendQueueMessage(short exportEvent, long entityId, short entityTypeId, DateTime startDate, DateTime endDate);

        bool SendQueueMessage(short exportEvent, ExportQueueParameter queueParameter);

        bool SendQueueMessage(short exportEvent, long taskXsltExportId, ExportQueueParameter queueParameter, bool queueImmediately = false);

        bool RunExportTaskFromExportQueue(short xsltTaskID, long entityId);

        void ProcessDelayMessage();
    }
}
