using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the report of the technical inspections done: one row per inspection of a registered
    /// or a temporarily registered machine.
    /// </summary>
    public class CheckupReportView : DomainObject
    {
        public int? InspectorateCode { get; set; }
        public string Name { get; set; }
        public string CarName { get; set; }
        public string Mark { get; set; }
        public string Grz { get; set; }
        public DateTime? OperationDate { get; set; }
        public string ResultName { get; set; }
        public string SpecialDocumentSerie { get; set; }
        public string SpecialDocumentNumber { get; set; }
        public bool? IsTempRegistration { get; set; }
        public string InspectorName { get; set; }
    }
}
