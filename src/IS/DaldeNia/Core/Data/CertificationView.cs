/*
 * Flat, read-only row that repeats the owner's identity, contact and status columns beside each
 * certification's equipment columns, so the register list needs no joins in code. The counts, the
 * status flags and InspectorateCode are non-nullable, so the view has to supply a value for them
 * in every row or loading the row fails.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row of the certification register: the certification with its person's data (database view
    /// CertificationView).
    /// </summary>
    public class CertificationView : DomainObject
    {
        public long? Person_Id { get; set; }

        public long? PersonNumber { get; set; }

        public string Version { get; set; }

        public string PersonGroupName { get; set; }

        public string FullNamePerson { get; set; }

        public string Address { get; set; }

        public string Inn { get; set; }

        public string Ogrn { get; set; }

        public string Kpp { get; set; }

        public string PhoneNumber { get; set; }

        public int RegisteredCarCount { get; set; }

        public int ArchivedAttractionCount { get; set; }

        public bool IsActive { get; set; }

        public bool IsLiquidated { get; set; }

        public bool IsReceivership { get; set; }

        public string Note { get; set; }

        public string NameEquipment { get; set; }

        public string NameEquipmentType { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public string FactoryInventoryNumber { get; set; }

        public DateTime? CreationDate { get; set; }

        public long? Inspectorate_Id { get; set; }

        public int InspectorateCode { get; set; }
    }
}
