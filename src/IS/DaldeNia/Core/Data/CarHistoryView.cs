using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per registration, change or deregistration of a car (Id = the operation): the history of
    /// cars. Read model of Data/Views/CarHistoryView.sql.
    /// </summary>
    public class CarHistoryView : DomainObject
    {
        public long? Car_Id { get; set; }

        public DateTime? OperationDate { get; set; }

        /// <summary>The kind of the operation (registration, change, deregistration, ...).</summary>
        public string OperationName { get; set; }

        /// <summary>The plate the car bore after the operation (before it, for a deregistration).</summary>
        public string Grz { get; set; }

        /// <summary>The owner of the operation.</summary>
        public string PersonName { get; set; }

        /// <summary>The inspectorate that made the operation.</summary>
        public string Inspectorate { get; set; }

        public string Mark { get; set; }

        public string CarName { get; set; }

        public int? IssueYear { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string Note { get; set; }
    }
}
