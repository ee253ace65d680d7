using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A record that an operation was sent to the tax service: when, how, by whom, in which file,
    /// and the error the tax service's protocol reported for it.
    /// </summary>
    public class ImnsExport : DomainObject
    {
        public DateTime? ExportDate { get; set; }

        public long? ImnsExportType_Id { get; set; }

        public virtual ImnsExportType ImnsExportType { get; set; }

        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }

        /// <summary>The exported operation when it is not a deregistration.</summary>
        public long? CarOperation_Id { get; set; }

        public virtual CarOperation CarOperation { get; set; }

        /// <summary>The exported operation when it is a deregistration.</summary>
        public long? CarDeregistrationOperation_Id { get; set; }

        public virtual CarDeregistrationOperation CarDeregistrationOperation { get; set; }

        public DateTime? DateOperation { get; set; }

        public bool? IsStealing { get; set; }

        /// <summary>Id of the document ("ИдДок") in the sent file; the protocol names errors by it.</summary>
        public string Document_Id { get; set; }

        public string FileName { get; set; }

        public string Error { get; set; }

        public bool? IsErrorCorrected { get; set; }
    }
}
