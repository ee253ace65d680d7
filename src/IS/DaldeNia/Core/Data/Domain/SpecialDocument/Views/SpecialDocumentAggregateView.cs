using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.SpecialDocument.Views
{
    /// <summary>
    /// A blank for a numbered aggregate given to a car: one row per use of such a blank by an
    /// operation (Id = OperationSpecialDocument.Id), with the blank's series and number.
    /// </summary>
    public class SpecialDocumentAggregateView : DomainObject
    {
        /// <summary>Series and six-digit number, e.g. "АА 000123".</summary>
        public string SerieNumber { get; set; }
    }
}
