/*
 * Sets up the edit form for a mortgage company record. New records start active and bound to the
 * current inspectorate, while edits keep their stored values, and saving is left entirely to the
 * base edit view model.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public class MortgageCompanyEditViewModel : AbstractEditViewModel<MortgageCompany, MortgageCompanyDAO, IEditView>
    {
        public MortgageCompanyEditViewModel(ExecuteType executeType, MortgageCompany item, IEditView view)
            : base(executeType, item, view)
        {
            if (executeType == ExecuteType.Insert)
            {
                Model.IsActive = true;
                Model.Inspectorate_Id = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate_Id;
            }
        }
    }
}
