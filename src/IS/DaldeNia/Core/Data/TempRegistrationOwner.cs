using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An owner of temporarily registered cars (an organisation of another region), kept per
    /// inspectorate.
    /// </summary>
    public class TempRegistrationOwner : DomainObject
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string Ogrn { get; set; }

        public string PhoneNumber { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Note { get; set; }

        public bool IsActive { get; set; }

        public long Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
