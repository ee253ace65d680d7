/*
 * Binds AbstractDAO to Category and a supplied unit of work; nothing more.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class CategoryDAO : AbstractDAO<Category>
    {
        public CategoryDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
