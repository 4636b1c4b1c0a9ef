/*
 * A named list type of XSLTExportTask items that adds no members.
 */
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class XSLTExportTaskList : List<XSLTExportTask>
    {
    }
}
