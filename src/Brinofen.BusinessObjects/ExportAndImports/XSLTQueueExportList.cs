/*
 * A named list type of XSLTQueueExport items that adds no members.
 */
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.ExportAndImports
{
    public class XSLTQueueExportList : List<XSLTQueueExport>
    {
    }
}
