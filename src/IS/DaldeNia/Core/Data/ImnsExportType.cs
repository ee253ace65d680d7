using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A way data is sent to the tax service (file, form T).</summary>
    public class ImnsExportType : DomainObject
    {
        public string Name { get; set; }
    }
}
