/*
 * Binds AbstractDAO to Country and a supplied unit of work; nothing more.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class CountryDAO : AbstractDAO<Country>
    {
        public CountryDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
