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
        public DateTime? OperationDate { get; set; }
    }
}
