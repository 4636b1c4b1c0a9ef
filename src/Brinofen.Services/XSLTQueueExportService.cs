/*
 * Keeps the XSLT export queue list: inserts entries with a generated ID, replaces entries by ID,
 * and lists pending or due entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects.Enums;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public static class XSLTQueueExportService
    {
        public static bool Insert(XSLTQueueExport queueExport)
        {
            List<XSLTQueueExport> rows = DataStore.Current.XSLTQueueExports;
            // Any caller-set ID is overwritten with the largest existing ID plus one, null IDs
            // counting as 0: IDs 3, null and 7 give 8, and an empty list gives 1.
            queueExport.XSLTQueueExportID = rows.Select(x => x.XSLTQueueExportID.GetValueOrDefault()).DefaultIfEmpty(0).Max() + 1;
            rows.Add(queueExport);
            return true;
        }

        public static bool Update(XSLTQueueExport queueExport)
        {
            List<XSLTQueueExport> rows = DataStore.Current.XSLTQueueExports;
            // The whole stored object is replaced, not merged; false when no row has this ID.
            int index = rows.FindIndex(x => x.XSLTQueueExportID == queueExport.XSLTQueueExportID);
            if (index < 0)
            {
                return false;
            }
            rows[index] = queueExport;
            return true;
        }

        public static XSLTQueueExportList ListPendingQueueExport(int taskNameId, long entityId, DateTime businessDay)
        {
            XSLTQueueExportList list = new XSLTQueueExportList();
            list.AddRange(DataStore.Current.XSLTQueueExports.Where(x => x.XSLTExportTaskID == taskNameId && x.EntityID == entityId && x.BusinessDay.Date == businessDay.Date &&
                (x.Status == (short)QueueExportStatus.Pending || x.Status == (short)QueueExportStatus.Waiting)));
            return list;
        }

        public static XSLTQueueExportList ListWaitingQueueExport()
        {
            XSLTQueueExportList list = new XSLTQueueExportList();
            // Only Waiting entries whose TimeToExport is at or before the local clock are due.
            list.AddRange(DataStore.Current.XSLTQueueExports.Where(x => x.Status == (short)QueueExportStatus.Waiting && x.TimeToExport <= DateTime.Now));
            return list;
        }
    }
}
