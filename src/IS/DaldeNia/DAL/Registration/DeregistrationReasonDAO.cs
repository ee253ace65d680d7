/*
 * Data access for DeregistrationReason entities through AbstractDAO over the supplied
 * UnitOfWorkBase, with nothing added.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class DeregistrationReasonDAO : AbstractDAO<DeregistrationReason>
    {
        public DeregistrationReasonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
