/*
 * Data access for EquipmentType entities through AbstractDAO, with no queries of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class EquipmentTypeDAO : AbstractDAO<EquipmentType>
    {
        public EquipmentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
