namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Subtype of a special document type (e.g. a kind of check-up certificate, or a plate form
    /// with its region code).
    /// </summary>
    public class Subtype : DomainObject
    {
        public string Name { get; set; }

        /// <summary>Region code the blanks of this subtype carry (plates).</summary>
        public int? Code { get; set; }

        /// <summary>Kind of plate form (printed on the car card as SubtypeType).</summary>
        public string SubtypeType { get; set; }

        /// <summary>The special document type the subtype belongs to (SubtypeDAO.Get lists them by type).</summary>
        public long? SpecialDocumentType_Id { get; set; }

        public virtual SpecialDocumentType SpecialDocumentType { get; set; }
    }
}
