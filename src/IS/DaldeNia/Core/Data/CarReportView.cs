using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the car reports by owner: one row per owner (Id = Person.Id) with the numbers of the
    /// owner's registered machines by kind (trailers: mark groups 3 and 4, tractors: 5, agricultural:
    /// category F, cars: group 2, other: the rest). The reports by address, by inspectorate and by
    /// owner group add these rows up.
    /// </summary>
    public class CarReportView : DomainObject
    {
        public long? Inspectorate_Id { get; set; }
        public int? InspectorateCode { get; set; }
        public string InspectorateName { get; set; }
        public string OwnerType { get; set; }
        public string PersonGroupName { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string AddressObjectName { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime? NextCheckupDate { get; set; }
        public int PersonCount { get; set; }
        public int TotalCount { get; set; }
        public int TrailerCount { get; set; }
        public int CarCount { get; set; }
        public int TractorCount { get; set; }
        public int TractorTractorWheeledCount { get; set; }
        public int TractorTractorCaterpillarCount { get; set; }
        public int TractorMiniTractorCount { get; set; }
        public int RoadBuildingCount { get; set; }
        public int RoadBuildingRoadBuildingCount { get; set; }
        public int RoadBuildingIndustrialCount { get; set; }
        public int AgriculturalCount { get; set; }
        public int AgriculturalGrainCombineCount { get; set; }
        public int AgriculturalFoodCombineCount { get; set; }
        public int AgriculturalOtherCombineCount { get; set; }
        public int AgriculturalMowCount { get; set; }
        public int OtherCount { get; set; }
        public int OtherAutoloaderCount { get; set; }
        public int OtherKvadroCount { get; set; }
        public int OtherMotoCount { get; set; }
        public int OtherSnowmobileCount { get; set; }
        public int OtherSelfmadeCount { get; set; }
        public int OtherOtherCount { get; set; }
    }
}
