using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the yearly inspection form KCH-1: one row per column of the form (PositionNumber 3 for
    /// all machines, 3 + group id for a top mark group) with the number of owners and the lines: Row1
    /// registered machines, Row2 of them subject to inspection, Row3 inspections this year, Row4 passed,
    /// Row5 not passed, Row6 to Row10 failed for steering, engine, lights, wheels or tracks, other.
    /// </summary>
    public class ReportKCH1View : DomainObject
    {
        public int? PositionNumber { get; set; }
        public int? PersonCount { get; set; }
        public int? Row1 { get; set; }
        public int? Row2 { get; set; }
        public int? Row3 { get; set; }
        public int? Row4 { get; set; }
        public int? Row5 { get; set; }
        public int? Row6 { get; set; }
        public int? Row7 { get; set; }
        public int? Row8 { get; set; }
        public int? Row9 { get; set; }
        public int? Row10 { get; set; }
    }
}
