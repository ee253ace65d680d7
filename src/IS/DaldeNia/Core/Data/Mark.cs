using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A make/model of machine in the reference book, with its technical data.</summary>
    public class Mark : DomainObject
    {
        public string Name { get; set; }

        public long? CarName_Id { get; set; }

        public virtual CarName CarName { get; set; }

        public virtual ICollection<MarkOriginFactory> MarkOriginFactory { get; set; } = new List<MarkOriginFactory>();

        public decimal? Mass { get; set; }

        public decimal? MaxSpeed { get; set; }

        public int? Length { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public string MoverTypeName { get; set; }

        public bool IsOsagoRequired { get; set; }

        public bool IsUtilizationTaxRequired { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }

        /// <summary>The category a machine of the make gets, taking the place of the one its engine power gives.</summary>
        public long? Category_Id { get; set; }

        public virtual Category Category { get; set; }

        /// <summary>The engine type a machine of the make has (none for trailers).</summary>
        public long? EngineType_Id { get; set; }

        public virtual EngineType EngineType { get; set; }

        /// <summary>The name of the make's kind of machine (CarName).</summary>
        [NotMapped]
        public string CarNameName => CarName == null ? null : CarName.Name;
    }
}
