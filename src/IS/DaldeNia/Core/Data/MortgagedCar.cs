using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A car pledged by a pledge operation (through its car operation), and its release date.</summary>
    public class MortgagedCar : DomainObject
    {
        public long? MortgageOperation_Id { get; set; }

        public virtual MortgageOperation MortgageOperation { get; set; }

        public long? CarOperation_Id { get; set; }

        public virtual CarOperation CarOperation { get; set; }

        /// <summary>The date the car was released from the pledge; null while pledged.</summary>
        public DateTime? MortgageRemovalDate { get; set; }
    }
}
