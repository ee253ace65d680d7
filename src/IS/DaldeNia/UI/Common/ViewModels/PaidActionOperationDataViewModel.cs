using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>The paid actions (fees) of an operation with their types.</summary>
    public class PaidActionOperationDataViewModel : AbstractSelectDataViewModel<PaidAction, PaidActionDAO>
    {
        private readonly long? _operationId;

        /// <summary>The fees of the operation of the given id (of every operation when null).</summary>
        public PaidActionOperationDataViewModel(IDataView<PaidAction> view, long? operationId)
            : base(view)
        {
            _operationId = operationId;
            Load();
        }

        protected override void RefreshCollection(PaidAction item)
        {
            var rows = _context.DbSet<PaidAction>().Include(x => x.PaidActionType)
                .Where(x => _operationId == null || x.Operation_Id == _operationId).OrderBy(x => x.Id).ToList();
            CollectionHelper.Refresh(DataCollection, rows, item, true);
        }
    }
}
