using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row sent to the tax service that came back with an error in its protocol: the sent row
    /// (Id = Operation.Id, see <see cref="CarImnsView"/>) and the export record holding the error.
    /// </summary>
    public class CarImnsViewError : CarImnsView
    {
        public long ImnsExport_Id { get; set; }

        /// <summary>The error text of the protocol.</summary>
        public string Error { get; set; }

        /// <summary>The file the row was sent in.</summary>
        public string FileName { get; set; }

        /// <summary>When the row was sent.</summary>
        public DateTime? ExportDate { get; set; }

        /// <summary>The error came with the protocol just imported (screen state, not stored).</summary>
        [NotMapped]
        public bool IsNewImport { get; set; }
    }
}
