namespace Brinofen.BusinessObjects
{
    public class XSLTExportTask
    {
    }
}
