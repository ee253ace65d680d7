using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.NSI.Person.Views
{
    /// <summary>
    /// Counts shown on an owner's card (Id = Person.Id): registered cars, those with a valid
    /// check-up, those taken without a number plate, and active temporary registrations.
    /// </summary>
    public class PersonSummuryView : DomainObject
    {
        public int Count { get; set; }

        public int WithCheckup { get; set; }

        public int WithoutGRZ { get; set; }

        /// <summary>Cars shown for a check-up since the start of the current year.</summary>
        public int CheckupShownCount { get; set; }

        public int TempRegistration { get; set; }

        public int WithCheckupTempRegistration { get; set; }
    }
}
