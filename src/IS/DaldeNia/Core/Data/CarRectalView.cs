/*
 * Declares a row type with no logic: every property but IsChecked is mapped to a column of the
 * view and filled from it, and IsChecked lives only on the object in memory.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per registration of a car (Id = the registering CarOperation) for the printed list of
    /// registered cars: the car, the owner and its address, the documents issued, the last event,
    /// check-up and stealing. Read model of Data/Views/CarRectalView.sql.
    /// </summary>
    public class CarRectalView : DomainObject
    {
        /// <summary>
        /// The date comes twice, as a value here and as text below; the two are independent
        /// properties, so setting one in code leaves the other unchanged.
        /// </summary>
        public DateTime? RegistrationDate { get; set; }

        public string RegistrationDateText { get; set; }

        public string CarName { get; set; }

        public string Mark { get; set; }

        public string WorkNumberText { get; set; }

        public string EngineNumberText { get; set; }

        public string TransmissionNumberText { get; set; }

        public string MainAxleNumberText { get; set; }

        public int? IssueYear { get; set; }

        public string Color { get; set; }

        public string PersonName { get; set; }

        public string Inn { get; set; }

        public string PersonAddress { get; set; }

        public string IssuedPsm { get; set; }

        public string IssuedSvr { get; set; }

        public string IssuedGrz { get; set; }

        public string ChangeDateText { get; set; }

        public string CheckupDateText { get; set; }

        public string DeregistrationDateText { get; set; }

        public string DeregistrationReason { get; set; }

        public string InspectorateCode { get; set; }

        /// <summary>Whether the row is ticked in the list (not stored).</summary>
        [NotMapped]
        public bool IsChecked { get; set; }

        public DateTime? OperationDate { get; set; }

        public int? OperationTypeForSort { get; set; }

        /// <summary>
        /// Pairs with DeregistrationDateText above in the same way: they are separate properties,
        /// and no link is kept between them.
        /// </summary>
        public DateTime? DeregistrationDate { get; set; }

        public string VINText { get; set; }

        /// <summary>
        /// Power is held in two nullable units side by side; nothing here converts one into the
        /// other, so each shows whatever the view supplied.
        /// </summary>
        public decimal? EnginePowerKW { get; set; }

        public decimal? EnginePowerLS { get; set; }

        public decimal? EngineVolume { get; set; }

        public string Category { get; set; }

        public string Ogrn { get; set; }

        public string Kpp { get; set; }

        /// <summary>
        /// The owner's address split into parts, held next to the whole text in PersonAddress; no
        /// code here builds one from the other.
        /// </summary>
        public string Region { get; set; }

        public string RegionDistrict { get; set; }

        public string City { get; set; }

        public string CityDistrict { get; set; }

        public string Village { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string Building { get; set; }

        public string ApartmentNumber { get; set; }

        public DateTime? StealingDate { get; set; }

        public DateTime? ReturnDate { get; set; }

        /// <summary>
        /// Pairs with CheckupDateText as a separate property, independent of it.
        /// </summary>
        public DateTime? CheckupDate { get; set; }
    }
}
