using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class MarkOriginFactoryDAO : AbstractDAO<MarkOriginFactory>
    {
        public MarkOriginFactoryDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The make's factories, the default one first, then by name; none without a make.</summary>
        public List<MarkOriginFactory> Get(Mark mark)
        {
            if (mark == null)
                return new List<MarkOriginFactory>();
            return Set.Include(x => x.OriginFactory).Where(x => x.Mark_Id == mark.Id)
                .OrderByDescending(x => x.IsDefault).ThenBy(x => x.OriginFactory.Name).ToList();
        }

        /// <summary>Links the factory to the make (added to the unit of work) and returns the link.</summary>
        public MarkOriginFactory AddOriginFactoryToMark(Mark mark, MarkOriginFactory markOriginFactory)
        {
            markOriginFactory.Mark = mark;
            mark.MarkOriginFactory.Add(markOriginFactory);
            return Set.Add(markOriginFactory);
        }
    }
}
