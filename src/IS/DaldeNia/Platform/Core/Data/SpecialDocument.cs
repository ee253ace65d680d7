using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A numbered blank (special document) of a block.</summary>
    public class SpecialDocument : DomainObject
    {
        public int? Number { get; set; }

        public long? SpecialDocumentBlock_Id { get; set; }

        public virtual SpecialDocumentBlock SpecialDocumentBlock { get; set; }

        /// <summary>The series of the blank's block.</summary>
        [NotMapped]
        public string Serie
        {
            get { return SpecialDocumentBlock?.Serie; }
        }

        /// <summary>Series and six-digit number, e.g. "АА 000123".</summary>
        [NotMapped]
        public string SerieNumber
        {
            get { return string.Format("{0} {1:000000}", Serie, Number); }
        }
    }
}
