/*
 * Stores one high watermark number per entity and XSLT manager pair; the interface's update member
 * forwards to the static method.
 */
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.Services.Interfaces;

namespace Brinofen.Services
{
    public class XSLTManagerHighWatermarkService : IXSLTManagerHighWatermarkService
    {
        public static long GetHighWatermark(long entityID, long xsltManagerID)
        {
            XSLTManagerHighWatermark row = DataStore.Current.XSLTManagerHighWatermarks.FirstOrDefault(w => w.EntityID == entityID && w.XSLTManagerID == xsltManagerID);
            // A missing row reads as 0, so callers cannot tell it apart from a stored 0.
            return row != null ? row.HighWatermark : 0;
        }

        public static void UpdateHighWatermark(long entityID, long xsltManagerID, long highWatermark)
        {
            XSLTManagerHighWatermark row = DataStore.Current.XSLTManagerHighWatermarks.FirstOrDefault(w => w.EntityID == entityID && w.XSLTManagerID == xsltManagerID);
            // Creates and adds the row on its first update, then sets the value as given in both
            // cases, whether it is higher or lower than before.
            if (row == null)
            {
                row = new XSLTManagerHighWatermark { EntityID = entityID, XSLTManagerID = xsltManagerID };
                DataStore.Current.XSLTManagerHighWatermarks.Add(row);
            }
            row.HighWatermark = highWatermark;
        }

        void IXSLTManagerHighWatermarkService.UpdateHighWatermark(long entityID, long xsltManagerID, long highWatermark)
        {
            UpdateHighWatermark(entityID, xsltManagerID, highWatermark);
        }
    }
}
