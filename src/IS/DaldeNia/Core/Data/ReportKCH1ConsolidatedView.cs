using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the consolidated inspection report for the current calendar year: an inspectorate row
    /// (TempNumber 0, Id = Inspectorate.Id) or an inspector row (TempNumber 1, 2, ..., Id = -Inspector.Id)
    /// with the inspections of all machines (RowTotal), of self-propelled machines (RowSam), of trailers
    /// (RowS) and of categories 1 to 9 (Row1 to Row9); column 1 = done, 2 = passed, 3 = not passed,
    /// 4 = with a certificate issued.
    /// </summary>
    public class ReportKCH1ConsolidatedView : DomainObject
    {
        public int? InspectorateCode { get; set; }
        public string InspectorateName { get; set; }
        public string PersonName { get; set; }
        public int? TempNumber { get; set; }
        public int? RowTotal1 { get; set; }
        public int? RowTotal2 { get; set; }
        public int? RowTotal3 { get; set; }
        public int? RowTotal4 { get; set; }
        public int? RowSam1 { get; set; }
        public int? RowSam2 { get; set; }
        public int? RowSam3 { get; set; }
        public int? RowSam4 { get; set; }
        public int? RowS1 { get; set; }
        public int? RowS2 { get; set; }
        public int? RowS3 { get; set; }
        public int? RowS4 { get; set; }
        public int? Row11 { get; set; }
        public int? Row12 { get; set; }
        public int? Row13 { get; set; }
        public int? Row14 { get; set; }
        public int? Row21 { get; set; }
        public int? Row22 { get; set; }
        public int? Row23 { get; set; }
        public int? Row24 { get; set; }
        public int? Row31 { get; set; }
        public int? Row32 { get; set; }
        public int? Row33 { get; set; }
        public int? Row34 { get; set; }
        public int? Row41 { get; set; }
        public int? Row42 { get; set; }
        public int? Row43 { get; set; }
        public int? Row44 { get; set; }
        public int? Row51 { get; set; }
        public int? Row52 { get; set; }
        public int? Row53 { get; set; }
        public int? Row54 { get; set; }
        public int? Row61 { get; set; }
        public int? Row62 { get; set; }
        public int? Row63 { get; set; }
        public int? Row64 { get; set; }
        public int? Row71 { get; set; }
        public int? Row72 { get; set; }
        public int? Row73 { get; set; }
        public int? Row74 { get; set; }
        public int? Row81 { get; set; }
        public int? Row82 { get; set; }
        public int? Row83 { get; set; }
        public int? Row84 { get; set; }
        public int? Row91 { get; set; }
        public int? Row92 { get; set; }
        public int? Row93 { get; set; }
        public int? Row94 { get; set; }
    }
}
