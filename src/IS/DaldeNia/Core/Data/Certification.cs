/*
 * Stored entity that ties one piece of equipment (name, type, engine power in kW, factory or
 * inventory number) to its owner, the inspector who recorded it and the inspectorate. Each
 * reference is kept both as a nullable key and as a virtual navigation property; the two are set
 * independently.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A certification of a person's equipment, recorded by an inspector of an inspectorate.
    /// </summary>
    public class Certification : DomainObject
    {
        public long? Person_Id { get; set; }

        public virtual Person Person { get; set; }

        public string NameEquipment { get; set; }

        public long? EquipmentType_Id { get; set; }

        public virtual EquipmentType EquipmentType { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public string FactoryInventoryNumber { get; set; }

        public DateTime? CreationDate { get; set; }

        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
