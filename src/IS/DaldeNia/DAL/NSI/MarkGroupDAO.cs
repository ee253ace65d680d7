using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class MarkGroupDAO : AbstractDAO<MarkGroup>
    {
        public MarkGroupDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The first-level group of the mark group; null when there is no group.</summary>
        public static long? GetLevel1MarkGroup(long? markGroupId)
        {
            return markGroupId == null ? null : GetLevel1MarkGroup(markGroupId.Value);
        }

        /// <summary>The top group (MarkGroupConsts) the group belongs to, null for an unknown group.</summary>
        public static long? GetLevel1MarkGroup(long markGroupId)
        {
            using (var context = new UnitOfWork(false))
            {
                var groups = context.DbSet<MarkGroup>().ToDictionary(x => x.Id, x => x.ParentMarkGroup_Id);
                long? id = markGroupId;
                while (id != null && groups.ContainsKey(id.Value) && groups[id.Value] != null)
                    id = groups[id.Value];
                return id != null && groups.ContainsKey(id.Value) ? id : null;
            }
        }

        /// <summary>The top groups, by name.</summary>
        public static List<MarkGroup> GetMarkGroupShortList()
        {
            using (var context = new UnitOfWork(false))
                return context.DbSet<MarkGroup>().Where(x => x.ParentMarkGroup_Id == null).OrderBy(x => x.Name).ToList();
        }
    }
}
