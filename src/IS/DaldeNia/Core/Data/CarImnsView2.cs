/*
 * Maps one row of a prepared exchange data set into plain properties, with no navigation objects
 * and no logic. Unlike CarImnsView, its codes are integers and its dates stay raw DateTime values,
 * so any text formatting falls to the code that writes the file.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the exchange file with the traffic police (GIBDD) on registered machines: one row per
    /// registration operation (Id = Operation.Id), with the codes of that exchange format.
    /// </summary>
    public class CarImnsView2 : DomainObject
    {
        public long? Number { get; set; }

        /// <summary>
        /// TypeOperation, CodeTS, CodeRegistrationDocument, PersonType and OwnType are nullable
        /// integer codes taken as they come; nothing here checks their range.
        /// </summary>
        public int? TypeOperation { get; set; }

        public DateTime? OperationDate { get; set; }

        /// <summary>
        /// InspectorateCode is an int here, while CarImnsView carries it as a string, so the two
        /// cannot be compared without conversion.
        /// </summary>
        public int? InspectorateCode { get; set; }

        public int? CodeTS { get; set; }

        public string CategoryTS { get; set; }

        public string VIN { get; set; }

        public string CurrentGRZ { get; set; }

        public string Mark { get; set; }

        public int? IssueYear { get; set; }

        public string EngineNumber { get; set; }

        public string WorkNumber { get; set; }

        public string MainAxleNumber { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public decimal? EnginePowerLS { get; set; }

        public int? CodeRegistrationDocument { get; set; }

        /// <summary>
        /// PSM series and number arrive as one string, not as separate parts.
        /// </summary>
        public string PsmSerieNumber { get; set; }

        public DateTime? PsmIssueDate { get; set; }

        public int? PersonType { get; set; }

        public int? OwnType { get; set; }

        public string JuridicalPersonName { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string Ogrn { get; set; }

        public DateTime? BithDate { get; set; }

        public string BirthPlace { get; set; }

        /// <summary>
        /// Nullable, so a row without a value keeps null rather than a default.
        /// </summary>
        public bool? Sex { get; set; }

        public int? IdentityDocumentTypeCode { get; set; }

        public string IdentityDocumentNumber { get; set; }

        public string IdentityDocumentIssued { get; set; }

        public DateTime? IdentityDocumentIssueDate { get; set; }

        public string Citizenship { get; set; }

        /// <summary>
        /// Address parts come only split; there is no whole address string in this row.
        /// </summary>
        public string ZipCode { get; set; }

        public string RegionDistrict { get; set; }

        public string City { get; set; }

        public string Village { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string Building { get; set; }

        public string ApartmentNumber { get; set; }

        /// <summary>The row is ticked in the list (screen state, not stored).</summary>
        [NotMapped]
        public bool IsChecked { get; set; }
    }
}
