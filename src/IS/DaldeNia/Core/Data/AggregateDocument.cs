using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A document presented for a numbered aggregate (engine, gearbox, axle) of a car operation.</summary>
    public class AggregateDocument : DomainObject
    {
        /// <summary>Name of the document's type (a name of AggregateDocumentType).</summary>
        public string AggregateDocumentTypeName { get; set; }

        public string Number { get; set; }

        public string Issued { get; set; }

        public DateTime? IssueDate { get; set; }

        public long? AggregateType_Id { get; set; }

        public virtual AggregateType AggregateType { get; set; }

        public long? CarOperation_Id { get; set; }

        public virtual CarOperation CarOperation { get; set; }
    }
}
