using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class JuridicalPersonDAO : AbstractDAO<JuridicalPerson>
    {
        public JuridicalPersonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
