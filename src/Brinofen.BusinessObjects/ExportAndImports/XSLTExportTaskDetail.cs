/*
 * Links one task name ID to one XSLTManager ID.
 */
namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class XSLTExportTaskDetail
    {
        public int TaskNameId { get; set; }

        public long XSLTManagerID { get; set; }
    }
}
