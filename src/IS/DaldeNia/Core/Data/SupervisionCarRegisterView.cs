using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the upload of supervised machines: one row per registered machine (Id = Car.Id) with
    /// its owner's details; the owner part also serves the upload of owners.
    /// </summary>
    public class SupervisionCarRegisterView : DomainObject
    {
        public string IssuedGrz { get; set; }
        public string Mark { get; set; }
        public string CarName { get; set; }
        public string WorkNumber { get; set; }
        public DateTime? NextCheckupDate { get; set; }
        public DateTime? LastDateEdit { get; set; }
        public string PersonGroupName { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Firstname { get; set; }
        public string Middlename { get; set; }
        public string Sex { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public string Citizenship { get; set; }
        public string Snils { get; set; }
        public string INN { get; set; }
        public string OGRN { get; set; }
        public string Kpp { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public string RegistrationPlace { get; set; }
        public string Addresperson { get; set; }
        public string FactualAdres { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime? LastDateEditPerson { get; set; }
    }
}
