using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Kind of an identity document (passport, military ID, ...).</summary>
    public class IdentityDocumentType : DomainObject
    {
        public string Name { get; set; }

        /// <summary>The document kind code of the federal classifier (21 for a Russian passport), used by EPGU and the tax service.</summary>
        public int? Code { get; set; }

        /// <summary>Input mask of the document's number (empty: any text).</summary>
        public string Mask { get; set; }
    }
}
