namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// The processing protocol the tax service returns for a sent file, read with XmlSerializer and
    /// applied to the export records by ImnsExportDAO.UpdateImnsExportError.
    /// </summary>
    public class CarImnsImportProtocol
    {
    }
}
