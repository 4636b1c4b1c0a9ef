/*
 * Links one task name ID to one zone ID.
 */
namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class XSLTExportTaskZone
    {
        public int TaskNameId { get; set; }

        public int ZoneID { get; set; }
    }
}
