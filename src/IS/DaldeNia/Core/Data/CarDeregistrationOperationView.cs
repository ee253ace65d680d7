using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per deregistration (Id = CarDeregistrationOperation.Id) for the register of
    /// deregistrations. Read model of Data/Views/CarDeregistrationOperationView.sql.
    /// </summary>
    public class CarDeregistrationOperationView : DomainObject
    {
        public DateTime? OperationDate { get; set; }
    }
}
