/*
 * Looks up XSLT export tasks and their linked manager IDs and zones. The task lookups return Clone
 * results, and the detail and zone lookups put a one-column DataTable into a new DataSet through
 * ToDataSet.
 */
using System.Data;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.ExportAndImports;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public static class TaskService
    {
        public static XSLTExportTask GetXSLTExportTask(long taskNameId)
        {
            XSLTExportTask task = DataStore.Current.XSLTExportTasks.FirstOrDefault(t => t.TaskNameId == taskNameId);
            // Null when no task has this TaskNameId; otherwise the first match's Clone result.
            return task != null ? task.Clone() : null;
        }

        public static XSLTExportTaskList ListXSLTExportByQueueMessageType(short queueMessageType)
        {
            XSLTExportTaskList list = new XSLTExportTaskList();
            list.AddRange(DataStore.Current.XSLTExportTasks.Where(t => t.QueueMessageType == queueMessageType).Select(t => t.Clone()));
            return list;
        }

        public static DataSet GetXSLTExportDetails(int taskNameId)
        {
            DataTable table = new DataTable("XSLTExportDetails");
            table.Columns.Add("XSLTManagerID", typeof(long));
            // One row per matching detail; with no match the DataSet still holds an empty table
            // rather than being null.
            foreach (XSLTExportTaskDetail detail in DataStore.Current.XSLTExportTaskDetails.Where(d => d.TaskNameId == taskNameId))
            {
                table.Rows.Add(detail.XSLTManagerID);
            }
            return ToDataSet(table);
        }

        public static DataSet GetXSLTExportZones(int taskNameId)
        {
            DataTable table = new DataTable("XSLTExportZones");
            table.Columns.Add("ZoneID", typeof(int));
            foreach (XSLTExportTaskZone zone in DataStore.Current.XSLTExportTaskZones.Where(z => z.TaskNameId == taskNameId))
            {
                table.Rows.Add(zone.ZoneID);
            }
            return ToDataSet(table);
        }

        private static DataSet ToDataSet(DataTable table)
        {
            // The table is freshly built by the caller and belongs to no other DataSet, so Add
            // accepts it.
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
