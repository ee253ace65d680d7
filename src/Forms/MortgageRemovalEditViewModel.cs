/*
 * Edits a mortgage removal; in Add mode the constructor expects exactly one extra argument, a
 * mortgage operation, and links the new record to that operation and to the current inspectorate.
 */
namespace IS.DaldeNia.UI.Registration.Forms {
    using System.Diagnostics;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.BLL;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    public class MortgageRemovalEditViewModel :
        AbstractEditViewModel<MortgageRemoval, MortgageRemovalDAO, IEditView> {
        public MortgageRemovalEditViewModel( ExecuteType executeType, MortgageRemoval item, object[] properties, IEditView view )
            : base( executeType, item, view ) {
            if (executeType == ExecuteType.Add) {
                Trace.Assert( properties.Length == 1, "Передан неверный набор параметров." );
                // Only the Id of the passed operation is used; the attached entity is loaded again
                // through the view model's DAO.
                this.Model.MortgageOperation = this.GetDAO<MortgageOperationDAO>().GetById((properties[0] as MortgageOperation).Id);
                this.Model.Inspectorate_Id = Current.Inspectorate_Id;
            }
        }
    }
}
