namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the yearly report of inspections by owner, filled by the report query in memory (not
    /// stored): the owner and the numbers of machines and trailers, presented and inspected.
    /// </summary>
    public class ReportCheckupByOwner
    {
        public long? PersonNumber { get; set; }
        public string PersonName { get; set; }
        public string PersonGroupName { get; set; }
        public string PersonInn { get; set; }
        public string PersonAddress { get; set; }
        public int CountCar { get; set; }
        public int CountTrailer { get; set; }
        public int PresentCountCar { get; set; }
        public int PresentCountTrailer { get; set; }
        public int HasCheckupCountCar { get; set; }
        public int HasCheckupCountTrailer { get; set; }
    }
}
