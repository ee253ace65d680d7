using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    public class SpecialDocumentDAO : AbstractDAO<Platform.Core.Data.SpecialDocument>
    {
        public SpecialDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The name of the office that issued the blank of the series and number (the inspectorate
        /// of the last operation that issued it), null if no operation here issued it. Offices carry
        /// no type here, so p_InspectorateType_Id (the kind of issuing office asked for) selects none out.
        /// </summary>
        public string GetSpecialDocumentIssuedInspectorateName(string serie, int? number, long p_InspectorateType_Id)
        {
            return _context.DbSet<OperationSpecialDocument>()
                .Where(x => x.SpecialDocument.Number == number && x.SpecialDocument.SpecialDocumentBlock.Serie == serie)
                .OrderByDescending(x => x.Id).Select(x => x.Operation.Inspectorate.LongPrintName).FirstOrDefault();
        }
    }
}
