using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class PhysicalPersonDAO : AbstractDAO<PhysicalPerson>
    {
        public PhysicalPersonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The owner's name as printed on the acts: surname, first name and middle name.</summary>
        public string GetOwnerName(long id)
        {
            var person = GetById(id);
            return string.Join(" ", new[] { person.Surname, person.Firstname, person.Middlename }.Where(x => !string.IsNullOrWhiteSpace(x)));
        }
    }
}
