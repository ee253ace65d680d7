using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class AggregateDocumentTypeDAO : AbstractDAO<AggregateDocumentType>
    {
        public AggregateDocumentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The type of the name, null if there is none.</summary>
        public AggregateDocumentType GetByName(string name)
        {
            return Set.FirstOrDefault(x => x.Name == name);
        }
    }
}
