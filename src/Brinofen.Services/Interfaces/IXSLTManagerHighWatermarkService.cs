/*
 * Contract for storing a new high watermark per entity and XSLT manager.
 */
namespace Brinofen.Services.Interfaces
{
    public interface IXSLTManagerHighWatermarkService
    {
        void UpdateHighWatermark(long entityID, long xsltManagerID, long highWatermark);
    }
}
