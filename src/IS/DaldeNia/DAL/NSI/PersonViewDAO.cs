using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class PersonViewDAO : AbstractDAO<PersonView>
    {
        public PersonViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The person (as the common person list shows them) of the id, null if there is none.</summary>
        public PersonView GetByIdFromPersonCommon(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// The person of the id for a printout. The second argument told the old data layer how deep
        /// to load the person's related data; the view holds them all, so it changes nothing.
        /// </summary>
        public PersonView GetById(long id, int depth)
        {
            return GetById(id);
        }

        /// <summary>
        /// The person of the id for a printout. The person group told the old data layer which kind
        /// of person to expect; the view holds physical and juridical persons alike, so it changes nothing.
        /// </summary>
        public PersonView GetById(long id, Platform.Core.Data.Enums.PersonGroup personGroup)
        {
            return GetById(id);
        }
    

        /// <summary>The person of the id as the common person list shows them (as GetByIdFromPersonCommon).</summary>
        public PersonView GetCommonByIdFromPersonCommon(long id)
        {
            return GetById(id);
        }
}
}
