using System.Collections.Generic;
using System.Data.Entity;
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
        /// The blanks of the subtype in stock (issued by no stored operation, nor taken by the
        /// operation being made), by series and number, at most count of them. purposeId (what the
        /// blank is for) does not pick among the blanks of a subtype here.
        /// </summary>
        public List<Platform.Core.Data.SpecialDocument> Get(Subtype subtype, Platform.Core.Data.Operation operation, long? purposeId = null, int count = int.MaxValue)
        {
            var taken = operation == null ? new List<long>() : operation.OperationSpecialDocument.Where(x => x.SpecialDocument != null).Select(x => x.SpecialDocument.Id).ToList();
            return Free().Where(x => x.SpecialDocumentBlock.Subtype_Id == subtype.Id && !taken.Contains(x.Id)).Take(count).ToList();
        }

        /// <summary>The blanks of the special document type in stock, by series and number.</summary>
        public List<Platform.Core.Data.SpecialDocument> GetOnSpecialDocumentType(long specialDocumentTypeId)
        {
            return Free().Where(x => x.SpecialDocumentBlock.Subtype.SpecialDocumentType_Id == specialDocumentTypeId).ToList();
        }

        /// <summary>The blanks no stored operation has issued, by series and number.</summary>
        private IQueryable<Platform.Core.Data.SpecialDocument> Free()
        {
            var issued = _context.DbSet<OperationSpecialDocument>().Where(x => x.SpecialDocument_Id != null).Select(x => x.SpecialDocument_Id.Value);
            return Set.Include(x => x.SpecialDocumentBlock.Subtype).Where(x => !issued.Contains(x.Id))
                .OrderBy(x => x.SpecialDocumentBlock.Serie).ThenBy(x => x.Number);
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
    

        /// <summary>
        /// The aggregate documents of the car recorded by its operations made by the end of the
        /// date, as the aggregate list of a printout shows them (type, number, issuer, date).
        /// </summary>
        public List<Core.Data.Domain.SpecialDocument.Views.SpecialDocumentAggregateView> GetSpecialDocumentAggregatesByCarId(long carId, System.DateTime date)
        {
            var end = date.Date.AddDays(1);
            return _context.DbSet<Core.Data.AggregateDocument>()
                .Where(x => x.CarOperation.Car_Id == carId && x.CarOperation.OperationDate < end)
                .OrderBy(x => x.Id).ToList()
                .Select(x => new Core.Data.Domain.SpecialDocument.Views.SpecialDocumentAggregateView
                {
                    Id = x.Id,
                    SerieNumber = string.Join(" ", new[] { x.AggregateDocumentTypeName, x.Number, x.Issued,
                        x.IssueDate.HasValue ? x.IssueDate.Value.ToString("dd.MM.yyyy") : null }.Where(t => !string.IsNullOrWhiteSpace(t)))
                }).ToList();
        }
}
}
