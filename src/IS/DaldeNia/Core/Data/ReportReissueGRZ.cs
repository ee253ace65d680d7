using System;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the report of reissued number plates, filled by the report query in memory (not
    /// stored): a car operation that gave a car a reissued plate.
    /// </summary>
    public class ReportReissueGRZ
    {
        public DateTime OperationDate { get; set; }
        public int? InspectorateCode { get; set; }
        public string InspectorFullName { get; set; }
        /// <summary>The plate the operation records for the car ("0001 АА 31").</summary>
        public string CarNumber { get; set; }
        public string OperationTypeName { get; set; }
        public string SvrSerieNumber { get; set; }
        public string PersonName { get; set; }
        public string PersonGroupName { get; set; }
        /// <summary>The reissued plate.</summary>
        public string ReissueGRZ { get; set; }
    }
}
