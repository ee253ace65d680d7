using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A block (batch) of blanks of one series and subtype.</summary>
    public class SpecialDocumentBlock : DomainObject
    {
        public string Serie { get; set; }

        public long? Subtype_Id { get; set; }

        public virtual Subtype Subtype { get; set; }

        /// <summary>The block's subtype (same object as Subtype).</summary>
        [NotMapped]
        public Subtype InternalSubtype
        {
            get { return Subtype; }
        }
    }
}
