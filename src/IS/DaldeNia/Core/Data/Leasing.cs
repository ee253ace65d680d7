using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A leasing contract a car is registered under (Car.Leasing), and its removal when it ends.</summary>
    public class Leasing : DomainObject
    {
        [Required(ErrorMessage = "Не указан номер договора лизинга.")]
        public string ContractNumber { get; set; }

        [Required(ErrorMessage = "Не указана дата начала договора лизинга.")]
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>The lessor is also the mortgagee of the car.</summary>
        public bool IsMortgagee { get; set; }

        public long? LeasingCompany_Id { get; set; }

        public virtual LeasingCompany LeasingCompany { get; set; }

        public virtual ICollection<LeasingRemoval> LeasingRemoval { get; set; } = new List<LeasingRemoval>();
    }
}
