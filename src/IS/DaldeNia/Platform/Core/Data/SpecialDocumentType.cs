namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>Type of a special document (blank): ГРЗ, ПСМ, СВР, check-up certificate, ...</summary>
    public class SpecialDocumentType : DomainObject
    {
        public SpecialDocumentType()
        {
        }

        /// <summary>A type known by its name only (not read from the database).</summary>
        public SpecialDocumentType(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
