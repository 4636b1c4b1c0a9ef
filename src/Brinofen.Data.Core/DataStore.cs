using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.AttributeGroups;
using Brinofen.BusinessObjects.ExportAndImports;

namespace Brinofen.Data.Core
{
    public class DataStore
    {
        public static DataStore Current { get; set; } = new DataStore();

        public List<AuditItem> AuditItems { get; set; } = new List<AuditItem>();

        public List<Configuration> Configurations { get; set; } = new List<Configuration>();

        public List<Entity> Entities { get; set; } = new List<Entity>();

        public List<MxDay> MxDays { get; set; } = new List<MxDay>();

        public List<XSLTExportTask> XSLTExportTasks { get; set; } = new List<XSLTExportTask>();

        public List<XSLTExportTaskDetail> XSLTExportTaskDetails { get; set; } = new List<XSLTExportTaskDetail>();

        public List<XSLTExportTaskZone> XSLTExportTaskZones { get; set; } = new List<XSLTExportTaskZone>();

        public List<XSLTManager> XSLTManagers { get; set; } = new List<XSLTManager>();

        public List<XSLTQueueExport> XSLTQueueExports { get; set; } = new List<XSLTQueueExport>();

        public List<EntityZone> EntityZones { get; set; } = new List<EntityZone>();

        public List<Period> PeriodDetails { get; set; } = new List<Period>();

        public static DataStore Load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataStore));
            using (FileStream stream = File.OpenRead(path))
            {
                return (DataStore)serializer.Deserialize(stream);
            }
        }

        public void Save(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataStore));
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, this);
            }
        }
    }
}
