using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The records of the operations sent to the tax service and the errors of their protocols.</summary>
    public class ImnsExportDAO : AbstractDAO<ImnsExport>
    {
        public ImnsExportDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The records of the given ids.</summary>
        public List<ImnsExport> GetByListId(List<long> ids)
        {
            return Set.Where(x => ids.Contains(x.Id)).ToList();
        }

        /// <summary>
        /// Writes the errors of the tax service's protocol into the records: for each document of
        /// the protocol that has errors, the latest record sent with its id ("ИдДок") gets the
        /// errors' text and is marked not corrected. Returns the records changed (saved by the
        /// caller).
        /// </summary>
        public List<ImnsExport> UpdateImnsExportError(CarImnsImportProtocol protocol)
        {
            var changed = new List<ImnsExport>();
            if (protocol == null || protocol.Documents == null)
                return changed;
            foreach (var document in protocol.Documents.Where(x => x.Errors != null && x.Errors.Count > 0 && !string.IsNullOrWhiteSpace(x.Document_Id)))
            {
                var id = document.Document_Id.Trim();
                var export = Set.Where(x => x.Document_Id == id).OrderByDescending(x => x.Id).FirstOrDefault();
                if (export == null)
                    continue;
                export.Error = string.Join("; ", document.Errors.Select(x => string.IsNullOrWhiteSpace(x.Code) ? x.Text : x.Code + " " + x.Text));
                export.IsErrorCorrected = false;
                if (!changed.Contains(export))
                    changed.Add(export);
            }
            return changed;
        }
    }
}
