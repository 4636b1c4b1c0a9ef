/*
 * Contract that produces an XML document of stock count data for one export task, entity, count
 * location and apply-date window.
 */
using System;
using System.Xml;

namespace Brinofen.Exports.Interfaces.ClientSpecific.QUAREBEX
{
    public interface IStockCountExport
    {
        XmlDocument Export(int xsltExportTaskId, long entityId, long stockCountLocationId, DateTime appliedOnOrAfter, DateTime appliedOnOrBefore);
    }
}
